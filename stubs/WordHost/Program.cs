// Stand-in for Word, which cannot be had here: it opens a text file as the active document,
// creates and starts the add-in as Word would, and shows it in a HostForm.
// Usage: WordHost.exe [--protected] [--language LCID] [FILE]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;

namespace WordHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application application = new Application();
            WdLanguageID language = (WdLanguageID)application.Language;
            bool isProtected = false;
            string file = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--protected")
                    isProtected = true;
                else if (args[i] == "--language")
                    language = (WdLanguageID)int.Parse(args[++i]);
                else
                    file = args[i];
            }

            if (file != null)
            {
                Document document = new Document(application, File.ReadAllLines(file), language);
                if (isProtected)
                    document.ProtectionType = WdProtectionType.wdAllowOnlyReading;
                application.ActiveDocument = document;
            }

            AddInBase addIn = LoadAddIn(application);
            System.Windows.Forms.Application.Run(new HostForm(application, addIn));
        }

        /// <summary>
        /// Creates and starts the add-in class of RememberWordAddIn.dll, which Word would find
        /// through the add-in's registration.
        /// </summary>
        public static AddInBase LoadAddIn(Application application)
        {
            Type type = Assembly.Load("RememberWordAddIn").GetTypes().Single(t => t.IsSubclassOf(typeof(AddInBase)));
            AddInBase addIn = (AddInBase)Activator.CreateInstance(type);
            addIn.Start(application);
            return addIn;
        }
    }
}
