namespace ObjectExtensions
{
	/// <summary>
	/// A value of a list and how often it occurs there, as ExtendList.Modes groups them.
	/// </summary>
	public class Mode<TValue, TCount>
	{
		#region Variables

		private TValue value;
		private TCount occurrence;

		#endregion Variables

		#region Constructor

		public Mode(TValue value, TCount occurrence)
		{
			this.value = value;
			this.occurrence = occurrence;
		}

		#endregion Constructor

		#region Public Members

		public TValue Value
		{
			get
			{
				return value;
			}
		}

		public TCount Occurrence
		{
			get
			{
				return occurrence;
			}
		}

		#endregion Public Members
	}
}
