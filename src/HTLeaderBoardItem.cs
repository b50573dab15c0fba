using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// A leaderboard row view. Its three Text fields are set from outside.
/// </summary>
public class HTLeaderBoardItem : MonoBehaviour {
    public Text stt;
    public Text name;
    public Text score;
    // Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
