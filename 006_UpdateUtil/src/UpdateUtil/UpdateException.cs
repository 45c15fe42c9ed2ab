/*
 * Exception thrown by the updater when loading the file list fails or an update has to be rolled
 * back.
 */
using System;

namespace UpdateUtil
{
    /// <summary>
    /// 升级模块自定义的异常
    /// </summary>
    public class UpdateException : System.Exception
    {
        public UpdateException(string message)
            : base(message)//父类方法
        {
        }
    }

}
