namespace Sketchables.Design.Markup
{
	/// <summary>
	/// A mark at the start of a sketch markup line that sets an attribute of its item.
	/// </summary>
	public class Directive
	{
		/// <summary>
		/// Directives: "-*Home" gives Disabled then Selected, with content "Home".
		/// </summary>
		public const string Disabled = "-";
		public const string Selected = "*";

		public Directive(string symbol)
		{
			Symbol = symbol;
		}

		public string Symbol { get; private set; }
	}
}
