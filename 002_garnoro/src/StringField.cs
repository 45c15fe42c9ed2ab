/*
 * Passes a key and value straight to BaseField, adding nothing of its own.
 */
using System.Runtime.CompilerServices;

namespace garnoro
{
	public class StringField : BaseField
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringField(string key, string value) : base(key, value)
		{
		}
	}
}
