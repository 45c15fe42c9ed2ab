/*
 * Declares the base exception type for the engine. It adds no members and has only a parameterless
 * constructor.
 */
using System;
using System.ComponentModel;
namespace garnoro.common
{

    /// <summary>
    /// 引擎异常基类
    /// </summary>
    [Description("引擎异常基类")]
    public class BaseEngineException : Exception
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseEngineException() { }

    }

}
