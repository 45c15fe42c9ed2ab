/*
 * Writes update errors to the log and builds the message shown to the user. ErrorHandler finds
 * every type in this assembly whose direct base type's full name contains "Exception". If the
 * caught exception is exactly one of those types, its message is passed on. For any other
 * exception only a pointer to the log file is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CommonUtil;

namespace UpdateUtil
{
    public class UpdateLog : CommonUtil.Log
    {
        #region 私有方法

        /// <summary>
        /// 获得给定程序集中所有继承于某一类型的类型列表
        /// </summary>
        /// <param name="baseTypeName">给定类型的名称，如果这里想判断是否是继承于System.Windows.Forms.Form,
        /// 则这里的参数应该传入"System.Windows.Forms.Form"</param>
        /// <returns></returns>
        private static IList GetChildTypes(string baseTypeName)
        {
            return GetChildTypes(baseTypeName, null);
        }

        /// <summary>
        /// 获得给定程序集中所有继承于某一类型的类型列表
        /// </summary>
        /// <param name="baseTypeName">给定类型的名称，如果这里想判断是否是继承于System.Windows.Forms.Form,
        /// 则这里的参数应该传入"System.Windows.Forms.Form"</param>
        /// <param name="assembly">程序集，里面的每一个类型都将被判断是否继承于给定的类型</param>
        /// <returns></returns>
        private static IList GetChildTypes(string baseTypeName, System.Reflection.Assembly assembly)
        {
            ArrayList childTypes = new ArrayList();

            // Without an assembly, the assembly that defines the named base type is searched.
            if (assembly == null)
                assembly = System.Type.GetType(baseTypeName).Assembly;

            Type[] types = assembly.GetTypes();

            for (int i = 0; i < types.Length; i++)
            {
                // This is a substring test on the direct base type only; with "Exception", a class
                // deriving from System.Exception, such as UpdateException, is matched.
                if (types[i].BaseType.FullName.IndexOf(baseTypeName) >= 0)
                    childTypes.Add(types[i]);
            }

            return childTypes;
        }
        #endregion

        #region 错误写入日志
        public static new string ErrorHandler(string errorHead, Exception ex)
        {
            return ErrorHandler(errorHead, ex, true);
        }

        /// <summary>
        /// 系统错误处理类
        /// </summary>
        /// <param name="errorHead">用户指定的错误的基本信息</param>
        /// <param name="ex">异常</param>
        /// <returns></returns>
        public static string ErrorHandler(string errorHead, Exception ex, bool isWrite)
        {
            System.Reflection.Assembly assembly = System.Type.GetType("UpdateUtil.UpdateLog").Assembly;
            IList exceptionTypes = GetChildTypes("Exception", assembly);
            bool isFriendException = false;

            // Types are compared by exact full name, so subclasses of a matched type do not count
            // unless they match themselves.
            string currExceptionFullName = ex.GetType().FullName;


            for (int i = 0; i < exceptionTypes.Count; i++)
            {
                if (currExceptionFullName == ((Type)exceptionTypes[i]).FullName)
                {
                    isFriendException = true;
                    break;
                }
            }
            string errorInfo = "";
            if (errorHead != null)
            {
                // The head is trimmed and followed by a comma; a null head contributes nothing.
                errorInfo = errorHead.Trim() + ",";
            }

            // The log always gets the full message and stack trace, whatever text is returned.
            if (isWrite)
            {
                //写入日志
                UpdateLog.WriteLog(errorInfo + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
            }

            // Example: an UpdateException with message "X" and head "升级失败" returns "升级失败,X".
            if (isFriendException)
            {
                errorInfo += ex.Message;
            }
            else
            {
                errorInfo += "错误原因请查看系统日志文件";
            }
            return errorInfo;
        }
        #endregion
    }
}
