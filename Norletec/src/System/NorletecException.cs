/*
 * Exception whose optional description is kept in Data under "description". Description gets it
 * back, and gives null when it is missing or is not a string.
 */
namespace System
{
	public class NorletecException : SystemException
	{
		/// <summary>
		/// The constructor with no arguments uses a fixed default message.
		/// </summary>
		public NorletecException() : base("Unable to localize the source of failure")
		{}
		public NorletecException(string message) : base(message)
		{}
		public NorletecException(string message, Exception innerexception) : base(message, innerexception)
		{}
		
		public NorletecException(string message, string description) : base(message)
		{
			Data["description"] = description;
		}
		
		public NorletecException(string message, string description, Exception innerexception) : base(message, innerexception)
		{
			Data["description"] = description;
		}
		
		public string Description
		{
			get {
				try {
					return (string) Data["description"];
				} catch {
					return null;
				}
			}
		}
	}
}
