/*
 * Holds the result fields of a service reply, each bound to an XML element, and exposes success
 * both as IsError and as its inverse IsOk. BaseRequest.post fills the error fields itself when a
 * call fails or nothing parses, and stores the decoded reply text in Body when parsing succeeds.
 */
using System;
using System.Xml.Serialization;


namespace garnoro.Upgrade
{ 
    [Serializable]
    public  class BaseResponseForSop
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [XmlElement("ErrorCode")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [XmlElement("ErrorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 子错误消息
        /// </summary>
        [XmlElement("SubErrorMessage")]
        public string SubErrorMessage { get; set; }

        /// <summary>
        /// 子错误码
        /// </summary>
        [XmlElement("SubErrorCode")]
        public int SubErrorCode { get; set; }

        /// <summary>
        /// 最后生成时间
        /// </summary>
        [XmlElement("LastUpdateTime")]
        public string LastUpdateTime { get; set; }

        public string GetDisplayErrMsg()
        {
            // The sub-error message wins; when it is null or empty the main ErrorMessage is
            // returned instead, and that may itself be null.
            string msg = this.SubErrorMessage;
            if (string.IsNullOrEmpty(msg)) msg = this.ErrorMessage;
            return msg;

        }

        /// <summary>
        /// Has no XmlElement mapping; BaseRequest.post sets it after a successful parse.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 请求是否成功
        /// </summary>
        [XmlElement("IsError")]
        public virtual bool IsError { get; set; }

        /// <summary>
        /// Computed from IsError on every read, so only setting IsError changes it.
        /// </summary>
        public bool IsOk
        {
            get {
                return !IsError;
            }
        }


        public BaseResponseForSop()
        {

        }

        /// <summary>
        /// Leaves IsError false, so a response built this way still reports IsOk until IsError is
        /// set.
        /// </summary>
        public BaseResponseForSop(int errorCode, string errorMessage)
        {
           ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

    }
}
