// Stand-in for the Unity engine's WWW: a real HTTP GET in the background. The environment
// variable WWW_HOST (for example http://127.0.0.1:8080), when set, replaces the scheme and host of
// every address, so that a run points it at this machine.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class WWW : YieldInstruction {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> task;

		public WWW(string url) {
			string host = Environment.GetEnvironmentVariable("WWW_HOST");
			if (!string.IsNullOrEmpty(host)) url = host.TrimEnd('/') + new Uri(url).PathAndQuery;
			task = Task.Run(async () => {
				HttpResponseMessage response = await client.GetAsync(url);
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStringAsync();
			});
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return task.IsCompletedSuccessfully ? task.Result : ""; } }
		/// <summary>Null while loading and after success; what went wrong otherwise.</summary>
		public string error { get { return !task.IsCompleted || task.IsCompletedSuccessfully ? null : (task.Exception == null ? "timed out" : task.Exception.GetBaseException().Message); } }
	}
}
