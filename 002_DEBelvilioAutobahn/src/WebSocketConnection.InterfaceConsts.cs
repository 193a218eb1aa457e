/*
 * Exposes the Java constant UTF8_ENCODING to managed code as the string "UTF-8".
 */
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn {
	public partial class WebSocketConnection {
		public static class InterfaceConsts {
			[Register ("UTF8_ENCODING")]
			public const string Utf8Encoding = "UTF-8";
		}
	}
}
