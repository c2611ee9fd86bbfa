/*
 * Holds three SQL command texts, each empty until a caller sets it.
 */
namespace SolvoRio.Library_Resources
{
	public class DB_String
	{
		public DB_String(){}
		public string InsertString = "";
		public string UpdateString = "";
		public string DeleteString = "";
	}
}
