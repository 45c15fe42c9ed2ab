/*
 * Describes an image upload to kuaishou.ecom.item.img.upload, given either a URL or raw bytes,
 * together with an uploadType. GetParameters sends the bytes as Base64 text, while
 * GetParametersForObj passes the byte array itself, so the two maps differ only in that value.
 */
using KSSDK.Common;
using KSSDK.ResponseNew;
using System;
using System.Collections.Generic;

namespace KSSDK.RequestNew
{
	public class OpenItemImageUploadRequest : IKSRequest<OpenItemImageUploadResponse>
	{
		public string imgUrl
		{
			get;
			set;
		}
		
		public string uploadType
		{
			get;
			set;
		}
		
		/// <summary>
		/// Raw image content; for example, the three bytes 0x01 0x02 0x03 become the four-character
		/// Base64 string "AQID" in GetParameters.
		/// </summary>
		public byte[] imgBytes
		{
			get;
			set;
		}
		
		public string GetApiName()
		{
			return "kuaishou.ecom.item.img.upload";
		}
		
		public string GetMethod()
		{
			return "upload";
		}
		
		public string GetOrPost()
		{
			return "POST";
		}
		
		public IDictionary<string, string> GetParameters()
		{
			KSDictionary kSDictionaries = new KSDictionary();
			kSDictionaries.Add("imgUrl", this.imgUrl);
			kSDictionaries.Add("uploadType", this.uploadType);
			// Convert.ToBase64String throws ArgumentNullException when imgBytes is null, so a
			// URL-only upload passes no bytes.
			kSDictionaries.Add("imgBytes", this.imgBytes == null ? null : Convert.ToBase64String(this.imgBytes));
			return kSDictionaries;
		}
		
		public IDictionary<string, object> GetParametersForObj()
		{
			Dictionary<string, object> dictionaries = new Dictionary<string, object>();
			dictionaries.Add("imgUrl", this.imgUrl);
			dictionaries.Add("uploadType", this.uploadType);
			// The bytes go in unencoded here, and a null array is added as null.
			dictionaries.Add("imgBytes", this.imgBytes);
			return dictionaries;
		}
	}
}
