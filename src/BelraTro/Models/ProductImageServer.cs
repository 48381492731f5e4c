/*
 * Plain data carrier with the server-side shape of a product image: string and int properties
 * only, no field registry, SyncPending or ITimeModified. The empty constructor leaves every string
 * property null and IsDeleted at 0.
 */
using BelraTro.Helpers;

#region UpdateStarted 129f2215-36b8-4f0b-a525-315a3376e478
#endregion UpdateStarted 129f2215-36b8-4f0b-a525-315a3376e478

namespace BelraTro.Models
{
	public class ProductImageServer
	{
		public ProductImageServer() 
		{
		}

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string ID {get;set;}
		public string Identifier {get;set;}
		public string Description {get;set;}
		public string FileName {get;set;}
		public string FolderMainId {get;set;}
		public string Base64Data {get;set;}
		public string TimeModified {get;set;}
		public int IsDeleted {get;set;}
 
		
	}
}

#region UpdateEnded 129f2215-36b8-4f0b-a525-315a3376e478
#endregion UpdateEnded 129f2215-36b8-4f0b-a525-315a3376e478
