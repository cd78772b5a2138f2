/*
 * Holds one string value, given at construction and settable afterward.
 */
namespace DallaNex.Client.Controls.Forms
{
	public class TestInitData
	{
		public TestInitData(string data)
		{
			Data = data;
		}

		public string Data { get; set; }
	}
}
