/*
 * Runs a named save-hook macro inside whichever Office host the add-in is loaded in, once before a
 * save and once after it. The `Instance` singleton reads the host application on first use and
 * keeps it for the life of the process. The constructor tries to cast that host to each of four
 * application interfaces. Both methods then use the same dispatch: Excel is checked first, then
 * Word, then PowerPoint, and a host matching none of them gets no call. Every failure inside a
 * call, such as a missing macro or no open presentation, is caught and discarded, so no exception
 * reaches the caller.
 */
using Microsoft.Office.Interop.PowerPoint;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using System;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers
{
    public class Macro
    {
        /// <summary>
        /// Created on the first read of `Instance` and reused after that, so the host references
        /// below are captured only once.
        /// </summary>
        static Macro instance;
        /// <summary>
        /// Each of these four fields holds the host object if it implements that interface and is
        /// null otherwise; the methods branch only on whether these fields are null.
        /// </summary>
        private Microsoft.Office.Interop.Excel._Application ExcelApp;
        private Microsoft.Office.Interop.Word._Application WordApp;
        private Microsoft.Office.Interop.PowerPoint._Application PowerPointApp;
        private Microsoft.Office.Interop.Outlook._Application OutlookApp;

        public Macro()
        {
            // `CurrentInstance` must already be set when `Instance` is first read; if it is null,
            // dereferencing `HostApplication` throws a `NullReferenceException` here, before any
            // field is assigned.
            object hostObj = MSOfficeAddin.AddinModule.CurrentInstance.HostApplication;
            // `as` gives null instead of throwing when the host is a different application. Inside
            // Word, for example, this cast yields null and the Word cast below yields the host.
            ExcelApp = hostObj as Microsoft.Office.Interop.Excel._Application;
            WordApp = hostObj as Microsoft.Office.Interop.Word._Application;
            PowerPointApp = hostObj as Microsoft.Office.Interop.PowerPoint._Application;
            OutlookApp = hostObj as Microsoft.Office.Interop.Outlook._Application;
        }

        public static Macro Instance
        {
            get
            {
                // Lazy creation: the first caller builds the object, and later callers get the
                // same one back.
                if (instance == null)
                {
                    instance = new Macro();
                }

                return instance;
            }
        }

        /// <summary>
        /// Runs the before-save macro in the current host. It returns nothing, and it gives no sign
        /// of whether the macro existed or ran.
        /// </summary>
        public void CallBeforeSaveMacro()
        {
            // Covers every host call below, including the `ActivePresentation` read in the
            // PowerPoint branch, so the empty catch at the end absorbs any of their failures.
            try
            {
                // This check comes first, so a host object that matched more than one interface is
                // treated as Excel.
                if (ExcelApp != null)
                {
                    // Excel's `Run` takes the macro name plus thirty optional arguments. Passing
                    // `Missing.Value` in every slot means the macro is invoked with no arguments.
                    ExcelApp.Run(Resources.Constants.MACRO_BEFORE_SAVE,
                        System.Reflection.Missing.Value,    //Arg1
                        System.Reflection.Missing.Value,    //Arg2
                        System.Reflection.Missing.Value,    //Arg3
                        System.Reflection.Missing.Value,    //Arg4
                        System.Reflection.Missing.Value,    //Arg5
                        System.Reflection.Missing.Value,    //Arg6
                        System.Reflection.Missing.Value,    //Arg7
                        System.Reflection.Missing.Value,    //Arg8
                        System.Reflection.Missing.Value,    //Arg9
                        System.Reflection.Missing.Value,    //Arg10
                        System.Reflection.Missing.Value,    //Arg11
                        System.Reflection.Missing.Value,    //Arg12
                        System.Reflection.Missing.Value,    //Arg13
                        System.Reflection.Missing.Value,    //Arg14
                        System.Reflection.Missing.Value,    //Arg15
                        System.Reflection.Missing.Value,    //Arg16
                        System.Reflection.Missing.Value,    //Arg17
                        System.Reflection.Missing.Value,    //Arg18
                        System.Reflection.Missing.Value,    //Arg19
                        System.Reflection.Missing.Value,    //Arg20
                        System.Reflection.Missing.Value,    //Arg21
                        System.Reflection.Missing.Value,    //Arg22
                        System.Reflection.Missing.Value,    //Arg23
                        System.Reflection.Missing.Value,    //Arg24
                        System.Reflection.Missing.Value,    //Arg25
                        System.Reflection.Missing.Value,    //Arg26
                        System.Reflection.Missing.Value,    //Arg27
                        System.Reflection.Missing.Value,    //Arg28
                        System.Reflection.Missing.Value,    //Arg29
                        System.Reflection.Missing.Value     //Arg30
                        );
                }
                else if (WordApp != null)
                {
                    // Same call shape as the Excel branch: Word's `Run` also takes thirty optional
                    // arguments, and all of them are passed as missing.
                    WordApp.Run(Resources.Constants.MACRO_BEFORE_SAVE,
                        System.Reflection.Missing.Value,    //Arg1
                        System.Reflection.Missing.Value,    //Arg2
                        System.Reflection.Missing.Value,    //Arg3
                        System.Reflection.Missing.Value,    //Arg4
                        System.Reflection.Missing.Value,    //Arg5
                        System.Reflection.Missing.Value,    //Arg6
                        System.Reflection.Missing.Value,    //Arg7
                        System.Reflection.Missing.Value,    //Arg8
                        System.Reflection.Missing.Value,    //Arg9
                        System.Reflection.Missing.Value,    //Arg10
                        System.Reflection.Missing.Value,    //Arg11
                        System.Reflection.Missing.Value,    //Arg12
                        System.Reflection.Missing.Value,    //Arg13
                        System.Reflection.Missing.Value,    //Arg14
                        System.Reflection.Missing.Value,    //Arg15
                        System.Reflection.Missing.Value,    //Arg16
                        System.Reflection.Missing.Value,    //Arg17
                        System.Reflection.Missing.Value,    //Arg18
                        System.Reflection.Missing.Value,    //Arg19
                        System.Reflection.Missing.Value,    //Arg20
                        System.Reflection.Missing.Value,    //Arg21
                        System.Reflection.Missing.Value,    //Arg22
                        System.Reflection.Missing.Value,    //Arg23
                        System.Reflection.Missing.Value,    //Arg24
                        System.Reflection.Missing.Value,    //Arg25
                        System.Reflection.Missing.Value,    //Arg26
                        System.Reflection.Missing.Value,    //Arg27
                        System.Reflection.Missing.Value,    //Arg28
                        System.Reflection.Missing.Value,    //Arg29
                        System.Reflection.Missing.Value     //Arg30
                        );
                }
                else if (PowerPointApp != null)
                {
                    // Macro must be prefixed with PagetitleofActivePresentation!{Macroname} or it fails.
                    string activeDocTitle = PowerPointApp.ActivePresentation.Name;
                    // The name is qualified with the active presentation's name. For example, a
                    // presentation named `Deck.pptm` and a macro `M` give `Deck.pptm!M`. The
                    // argument array has one element, which is left null.
                    PowerPointApp.Run(activeDocTitle + "!" + Resources.Constants.MACRO_BEFORE_SAVE, new object[1]);
                }
            }
            catch(Exception)
            {
                // do nothing, but don't want to re-throw
            }
        }

        /// <summary>
        /// Runs the after-save macro. It mirrors `CallBeforeSaveMacro`, with the same branch order,
        /// the same argument passing and the same silent handling of failures.
        /// </summary>
        public void CallAfterSaveMacro()
        {
            // A failure in any branch, including the `ActivePresentation` read, ends the method
            // quietly through the catch below.
            try
            {
                if (ExcelApp != null)
                {
                    // All thirty optional macro arguments are passed as `Missing.Value`, so the
                    // Excel macro receives no arguments.
                    ExcelApp.Run(Resources.Constants.MACRO_AFTER_SAVE,
                        System.Reflection.Missing.Value,    //Arg1
                        System.Reflection.Missing.Value,    //Arg2
                        System.Reflection.Missing.Value,    //Arg3
                        System.Reflection.Missing.Value,    //Arg4
                        System.Reflection.Missing.Value,    //Arg5
                        System.Reflection.Missing.Value,    //Arg6
                        System.Reflection.Missing.Value,    //Arg7
                        System.Reflection.Missing.Value,    //Arg8
                        System.Reflection.Missing.Value,    //Arg9
                        System.Reflection.Missing.Value,    //Arg10
                        System.Reflection.Missing.Value,    //Arg11
                        System.Reflection.Missing.Value,    //Arg12
                        System.Reflection.Missing.Value,    //Arg13
                        System.Reflection.Missing.Value,    //Arg14
                        System.Reflection.Missing.Value,    //Arg15
                        System.Reflection.Missing.Value,    //Arg16
                        System.Reflection.Missing.Value,    //Arg17
                        System.Reflection.Missing.Value,    //Arg18
                        System.Reflection.Missing.Value,    //Arg19
                        System.Reflection.Missing.Value,    //Arg20
                        System.Reflection.Missing.Value,    //Arg21
                        System.Reflection.Missing.Value,    //Arg22
                        System.Reflection.Missing.Value,    //Arg23
                        System.Reflection.Missing.Value,    //Arg24
                        System.Reflection.Missing.Value,    //Arg25
                        System.Reflection.Missing.Value,    //Arg26
                        System.Reflection.Missing.Value,    //Arg27
                        System.Reflection.Missing.Value,    //Arg28
                        System.Reflection.Missing.Value,    //Arg29
                        System.Reflection.Missing.Value     //Arg30
                    );
                }
                else if (WordApp != null)
                {
                    // Matches the Excel call above: the macro name followed by thirty
                    // `Missing.Value` placeholders.
                    WordApp.Run(Resources.Constants.MACRO_AFTER_SAVE,
                        System.Reflection.Missing.Value,    //Arg1
                        System.Reflection.Missing.Value,    //Arg2
                        System.Reflection.Missing.Value,    //Arg3
                        System.Reflection.Missing.Value,    //Arg4
                        System.Reflection.Missing.Value,    //Arg5
                        System.Reflection.Missing.Value,    //Arg6
                        System.Reflection.Missing.Value,    //Arg7
                        System.Reflection.Missing.Value,    //Arg8
                        System.Reflection.Missing.Value,    //Arg9
                        System.Reflection.Missing.Value,    //Arg10
                        System.Reflection.Missing.Value,    //Arg11
                        System.Reflection.Missing.Value,    //Arg12
                        System.Reflection.Missing.Value,    //Arg13
                        System.Reflection.Missing.Value,    //Arg14
                        System.Reflection.Missing.Value,    //Arg15
                        System.Reflection.Missing.Value,    //Arg16
                        System.Reflection.Missing.Value,    //Arg17
                        System.Reflection.Missing.Value,    //Arg18
                        System.Reflection.Missing.Value,    //Arg19
                        System.Reflection.Missing.Value,    //Arg20
                        System.Reflection.Missing.Value,    //Arg21
                        System.Reflection.Missing.Value,    //Arg22
                        System.Reflection.Missing.Value,    //Arg23
                        System.Reflection.Missing.Value,    //Arg24
                        System.Reflection.Missing.Value,    //Arg25
                        System.Reflection.Missing.Value,    //Arg26
                        System.Reflection.Missing.Value,    //Arg27
                        System.Reflection.Missing.Value,    //Arg28
                        System.Reflection.Missing.Value,    //Arg29
                        System.Reflection.Missing.Value     //Arg30
                    );
                }
                else if (PowerPointApp != null)
                {
                    // Macro must be prefixed with PagetitleofActivePresentation!{Macroname} or it fails.
                    string qualifiedMacroName = PowerPointApp.ActivePresentation.Name + "!" + Resources.Constants.MACRO_AFTER_SAVE;
                    // The macro name is prefixed with `ActivePresentation.Name` and `!` before the
                    // call. A one-element array, whose element is null, is passed as the
                    // arguments.
                    PowerPointApp.Run(qualifiedMacroName, new object[1]);
                }
            }
            catch (Exception)
            {
                // do nothing, bury the exception.
            }
        }
    }
}
