/*
 * Declares the Word document interface so that managed code can read a document's name, tables,
 * sections, paragraphs, shapes, page setup and active window, and can close, range, count and save
 * it. The TypeIdentifier and Guid attributes let the runtime treat this local declaration as the
 * same type as the Word interop interface. Every member has an empty body that the runtime fills
 * in, and each carries a DispId naming the Word member it calls. The Close, Range,
 * ComputeStatistics and SaveAs2 methods take optional ref object parameters marshaled as VARIANTs,
 * so callers pass System.Reflection.Missing.Value (or omit the argument in C# 4 and later) for any
 * value they want Word to default.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>Word 文档。</summary>
    [CompilerGenerated, DefaultMember("Name"), TypeIdentifier("000209f1-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word._Document")]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Document
    {
        /// <summary>获取文档名称。</summary>
        string Name {
            // DispId 0 makes Name the default member of the dispatch interface, which matches the
            // DefaultMember attribute on the interface; the BSTR that Word returns arrives as a
            // managed string.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
                get;
        }

        /// <summary>获取 Word 文档中的表格。</summary>
        Tables Tables {
            // Returns the Tables collection as a COM interface pointer, which reaches managed code
            // as a runtime wrapper typed as Tables.
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>获取文档中的节。</summary>
        Sections Sections {
            // Sections come back the same way as Tables, through a wrapped interface pointer under
            // DispId 15.
            [DispId(15)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>获取文档段落。</summary>
        Paragraphs Paragraphs {
            // DispId 0x10 is 16 in decimal, the next number after the Sections id of 15.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
            get;
        }

        /// <summary>获取或设置文档的页面设置选项。</summary>
        PageSetup PageSetup {
            // The getter and setter share DispId 0x44d because COM treats property get and put as
            // one member and tells them apart by invoke kind.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44d)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter passes in a PageSetup interface pointer, so it replaces the document's
            // page setup object rather than editing fields on it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44d)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>获取当前激活的文档窗口。</summary>
        Window ActiveWindow {
            // Returns the window Word currently treats as active for this document, as a wrapped
            // interface.
            [DispId(0x2a)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>获取该文档中的任何形状。</summary>
        Shapes Shapes {
            // Returns the Shapes collection as a wrapped interface under DispId 0x3e, which is 62
            // in decimal.
            [DispId(0x3e)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>勾选 Word 文档的自动任务。当设置为 ture 时，将更新定义好的样式。</summary>
        bool UpdateStylesOnOpen {
            // The getter and the setter below share DispId 0x42, so both reach the same Word
            // property.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
            get;
            // The value is passed in only, with no out marshaling, so Word receives it but the
            // caller's variable is not written back.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
            [param: In]
            set;
        }

        /// <summary>获取附加到指定文档的模板。</summary>
        object AttachedTemplate {
            // The template comes back as a VARIANT and reaches managed code as an object, and
            // because no setter is declared the property is read-only through this interface.
            [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>关闭一个打开的对象，如一个文档或模板。</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x451)]
        void Close([In, MarshalAs(UnmanagedType.Struct), Optional] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object RouteDocument);
        /// <summary>创建一个范围。范围是由一个起始和一个结束的字符位置定义的连续区域。</summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Range Range([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object End);
        /// <summary>返回一个指定文档、范围、区域或选取统计资料的值。</summary>
        [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ComputeStatistics([In] WdStatistic Statistic, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object IncludeFootnotesAndEndnotes);
        /// <summary>将当前打开的文档保存为指定名称、文件格式和密码的文档。</summary>
        [DispId(0x238), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveAs2([Optional, In, MarshalAs(UnmanagedType.Struct)] ref object FileName, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object WritePassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object EmbedTrueTypeFonts, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object SaveNativePictureFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object SaveAsAOCELetter, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object InsertLineBreaks, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object AllowSubstitutions, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object LineEnding, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object AddBiDiMarks, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object CompatibilityMode);
    }
}
