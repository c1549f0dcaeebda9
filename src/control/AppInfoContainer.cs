using System;
using System.Reflection;

namespace com.rennebex.kybernetes.control
{
    class AppInfoContainer
    {
        /// <summary>
        /// プロダクト名を返します
        /// </summary>
        internal static string Title
        {
            get;
            private set;
        }

        /// <summary>
        /// プロダクトの説明
        /// </summary>
        internal static string Description
        {
            get;
            private set;
        }

        /// <summary>
        /// 著作権表示
        /// </summary>
        internal static string CopyRight
        {
            get;
            private set;
        }

        /// <summary>
        /// バージョン番号
        /// </summary>
        internal static string VersionNo
        {
            get;
            private set;
        }

        static AppInfoContainer()
        {
            object[] titleAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            // Takes the first attribute found, so each of the three attributes must be declared on
            // the assembly; otherwise the index throws inside the static constructor and the first
            // access to any property fails with TypeInitializationException.
            AssemblyTitleAttribute titleAttr = (AssemblyTitleAttribute)titleAttributes[0];
            AppInfoContainer.Title = titleAttr.Title;

            object[] descAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            AssemblyDescriptionAttribute descAttr = (AssemblyDescriptionAttribute)descAttributes[0];
            AppInfoContainer.Description = descAttr.Description;

            object[] copyrightAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            AssemblyCopyrightAttribute copyrightAttr = (AssemblyCopyrightAttribute)copyrightAttributes[0];
            AppInfoContainer.CopyRight = copyrightAttr.Copyright;

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            AppInfoContainer.VersionNo = ver.ToString();
        }
    }
}
