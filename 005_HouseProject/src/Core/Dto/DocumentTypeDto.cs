namespace HouseProject.Core.Dto
{
	/// <summary>
	/// Document category; the deleted flag is a string.
	/// </summary>
	public class DocumentTypeDto
	{
		public string document_type_id { get; set; }
		public string document_type_name { get; set; }
		public string document_type_deleted { get; set; }
	}
}
