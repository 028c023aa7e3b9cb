// Stand-in for UnityEngine's AndroidJavaObject: messages go to AndroidSide (there is no Android here).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			AndroidSide.Receive(className, methodName, args);
		}
	}
}
