/*
 * Keeps the native library name in one internal compile-time constant.
 */
using System.CodeDom.Compiler;

namespace pdftron
{
	internal static class PlatformInfo
	{
		internal const string dllName = "PDFNetC";
		
	}
}
