/*
 * One entry of a ValueDisplayList: a value and the text that shows it. ToString gives the display
 * text, so a list of pairs can be bound to a ComboBox or ListBox as it is.
 */
namespace Norletec
{
	[System.Reflection.ObfuscationExcludeType()]
	public class ValueDisplayPair<TValue, TDisplay>
	{
		public ValueDisplayPair(TValue value, TDisplay display)
		{
			Value = value;
			Display = display;
		}

		public TValue Value { get; private set; }

		public TDisplay Display { get; private set; }

		public override string ToString()
		{
			return Display == null ? string.Empty : Display.ToString();
		}
	}
}
