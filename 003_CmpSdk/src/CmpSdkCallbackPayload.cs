/*
 * Result objects passed back from SDK operations, each carrying its data alongside a hasException
 * flag and the exception, so failures arrive as values rather than being thrown.
 */
using System;
namespace SolviTro
{
	[Serializable]
	public class initOTSDKDataCallbackPayload
	{
		public Newtonsoft.Json.Linq.JObject serverData;
		public Newtonsoft.Json.Linq.JArray groupsDataForUIBinding;
		public Newtonsoft.Json.Linq.JObject vendorList;
		public bool shouldShowBanner;
		/// <summary>
		/// StartSDK sets this, with an exception, when a required parameter is missing or blank.
		/// </summary>
		public bool hasException;
		public Exception exception;
	}

	[Serializable]
	public class VendorListCallbackPayload
	{
		public Newtonsoft.Json.Linq.JObject vendorList;
        public bool hasIAB2Purposes;
		public bool hasException;
		public Exception exception;
	}
    
	[Serializable]
	public class UploadToCMPCallbackPayload
	{
		public Newtonsoft.Json.Linq.JObject serverResponse;
		public bool hasException;
		public Exception exception;
	}

	[Serializable]
	public class SaveResponsePayload
	{
		public bool hasException;
		public Exception exception;
	}
}
