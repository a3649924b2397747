using ixratra.trn;
namespace pdftron.PDF
{
    /// <summary>
    /// Backend for the PDFNet internal tools logging utility, see <see cref="pdftron.Common.PDFNet.SetInternalToolsLogBackend"/>
    /// </summary>
    public enum PDFNetInternalToolsLogBackend
    {
        /// <summary>
        /// The debugger supplied by the operating system.
        /// </summary>
        e_pdf_net_internal_tools_debugger,
        /// <summary>
        /// Log to a file.
        /// </summary>
        e_pdf_net_internal_tools_disk,
        /// <summary>
        /// Call a callback procedure.
        /// </summary>
        e_pdf_net_internal_tools_callback,
        /// <summary>
        /// Log to the output console / stdout.
        /// </summary>
        e_pdf_net_internal_tools_console

    }


    /// <summary>
    /// Log level for the PDFNet internal tools logging utility.
    /// </summary>
    public enum PDFNetInternalToolsLogLevel
    {
        /// <summary>
        /// For very detailed information only. You will need the source code to understand the results
        /// </summary>
        e_pdf_net_internal_tools_trace,
        /// <summary>
        /// For very detailed information.
        /// </summary>
        e_pdf_net_internal_tools_debug,
        /// <summary>
        /// For information about a process, which might be useful for troubleshooting.
        /// </summary>
        e_pdf_net_internal_tools_info,
        /// <summary>
        /// For information where something failed in a recoverable way
        /// </summary>
        e_pdf_net_internal_tools_warning,
        /// <summary>
        /// For information where something failed in a unrecoverable way, but the program itself is not failing.
        /// </summary>
        e_pdf_net_internal_tools_error,
        /// <summary>
        /// For information where the program has to abort.
        /// </summary>
        e_pdf_net_internal_tools_fatal,
        /// <summary>
        /// Disable this logger.
        /// </summary>
        e_pdf_net_internal_tools_disabled
    }

}
