// Stand-in for UnityEngine's WWW: requests go to the in-process ConfigServer and AdServer (there is no network here),
// file:// paths to this machine's disk; an image comes back blank, named after its address.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class WWW : CustomYieldInstruction
	{
		readonly float doneAt;
		readonly string _text, _error, address;
		Texture2D _texture;

		public WWW(string url)
		{
			doneAt = Engine.time + 0.1f;
			Uri uri;
			string host = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : "";
			bool file = url.StartsWith("file://");
			address = url;
			if (host == ConfigServer.host) _text = ConfigServer.Answer();
			else if (file && File.Exists(url.Substring(7))) _text = "";
			else if (Array.IndexOf(AdServer.hosts, host) >= 0) _text = AdServer.Answer(uri.AbsolutePath) ?? "";
			else { _text = ""; _error = file ? "Couldn't open file" : "Could not resolve host"; }
		}

		public override bool keepWaiting { get { return Engine.time < doneAt; } }
		public string text { get { return _text; } }
		public string error { get { return _error; } }
		public Texture2D texture { get { return _texture ?? (_texture = new Texture2D(8, 8) { name = address }); } }
	}
}
