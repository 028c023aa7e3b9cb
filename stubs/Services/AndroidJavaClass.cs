// Stand-in for UnityEngine's AndroidJavaClass: messages go to AndroidSide (there is no Android here).
namespace UnityEngine
{
	public class AndroidJavaClass
	{
		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			AndroidSide.Receive(className, methodName, args);
		}
	}
}
