/*
 * Stores values in PlayerPrefs with both the key and the value passed through crypt; numbers are
 * saved as text and parsed back on read.
 */
using UnityEngine;
using System.Text;

public class HTSecuredPlayerPrefs : MonoBehaviour {

    private static int KEY=129;

	public static void setString(string key,string value){
		PlayerPrefs.SetString(crypt(key),crypt(value));
		PlayerPrefs.Save();
	}
	public static string getString(string key){
		string value=crypt(PlayerPrefs.GetString(crypt(key)));
		return value;
	}

	public static void setInt(string key,int value){
		PlayerPrefs.SetString(crypt(key),crypt(""+value));
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Empty decrypted text returns defaultValue; any other text goes to int.Parse, which throws on
	/// non-numeric content.
	/// </summary>
	public static int getInt(string key,int defaultValue=0){
		string value=crypt(PlayerPrefs.GetString(crypt(key)));
		if(value.Equals("")){
			return defaultValue;
		}else{
			return int.Parse(value);
		}
	}
	public static void setFloat(string key,float value){
		PlayerPrefs.SetString(crypt(key),crypt(""+value));
		PlayerPrefs.Save();
	}
	
	public static float getFloat(string key,int defaultValue=0){
		string value=crypt(PlayerPrefs.GetString(crypt(key)));
		if(value.Equals("")){
			return defaultValue;
		}else{
			return float.Parse(value);
		}
	}
	/// <summary>
	/// XORs each character with KEY, so applying crypt twice returns the input; setters crypt on
	/// write and getters crypt again on read.
	/// </summary>
	public static string crypt(string str){
		StringBuilder st = new StringBuilder (str);
		StringBuilder enc = new StringBuilder (str.Length);
		for (int i = 0; i < str.Length; i++) {
			char c=st[i];
			c=(char)(c ^ KEY);		
			enc.Append(c);
		}
		return enc.ToString ();
	}
}
