// Stand-in for UnityEngine's WWW: requests go to the in-process network of ConfigServer (there is no network here).
using System;

namespace UnityEngine
{
	public sealed class WWW : CustomYieldInstruction
	{
		readonly float doneAt;
		readonly string _text, _error;
		Texture2D _texture;

		public WWW(string url)
		{
			doneAt = Engine.time + 0.1f;
			Uri uri;
			string host = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : "";
			if (host == ConfigServer.host) _text = ConfigServer.Answer();
			else { _text = ""; _error = "Could not resolve host"; }
		}

		public override bool keepWaiting { get { return Engine.time < doneAt; } }
		public string text { get { return _text; } }
		public string error { get { return _error; } }
		public Texture2D texture { get { return _texture ?? (_texture = new Texture2D(8, 8)); } }
	}
}
