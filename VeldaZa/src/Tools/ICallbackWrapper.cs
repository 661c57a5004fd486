namespace VeldaZa.Tools
{
	/// <summary>
	/// Lets a callback be passed around and invoked without arguments.
	/// </summary>
	public interface ICallbackWrapper
	{
        /// <summary>
        /// Call a wrapped callback.
        /// </summary>
		void Call();
	}
}
