namespace ObjectExtensions
{
	public static class ExtendObjects
	{
		/// <summary>
		/// True when both values are equal by their own Equals; two nulls are equal.
		/// </summary>
		public static bool CompareEquals(this object obj, object that)
		{
			return object.Equals(obj, that);
		}
	}
}
