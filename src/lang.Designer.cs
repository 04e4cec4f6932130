namespace VelriVia {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // при помощи такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class lang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal lang() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelriVia.lang", typeof(lang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть.
        /// </summary>
        internal static string close {
            get {
                return ResourceManager.GetString("close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на подключение к FTP.
        /// </summary>
        internal static string connetingToFtp {
            get {
                return ResourceManager.GetString("connetingToFtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на создание резервной копии.
        /// </summary>
        internal static string creatingBackup {
            get {
                return ResourceManager.GetString("creatingBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на загрузка и замена.
        /// </summary>
        internal static string downloadingAndReplacing {
            get {
                return ResourceManager.GetString("downloadingAndReplacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка файла &apos;{0}
        ///.
        /// </summary>
        internal static string downloadingFile {
            get {
                return ResourceManager.GetString("downloadingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка создания резервной копии. Подробности см. в файле &apos;{0}&apos;.
        /// </summary>
        internal static string errorCreatingBackup {
            get {
                return ResourceManager.GetString("errorCreatingBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при загрузке и экспорте. Подробности см. в файле &apos;{0}&apos;.
        /// </summary>
        internal static string errorDownloadingAndReplacing {
            get {
                return ResourceManager.GetString("errorDownloadingAndReplacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на готов.
        /// </summary>
        internal static string finish {
            get {
                return ResourceManager.GetString("finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ixterel Client восстановлен.
        /// </summary>
        internal static string ixterelClientRestored {
            get {
                return ResourceManager.GetString("ixterelClientRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на VelriVia.
        /// </summary>
        internal static string velriVia {
            get {
                return ResourceManager.GetString("velriVia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на не все параметры соответствовали. Возможно Ixterel Client используется.
        /// </summary>
        internal static string notAllArguments {
            get {
                return ResourceManager.GetString("notAllArguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на восстановление изменений.
        /// </summary>
        internal static string restoringChanges {
            get {
                return ResourceManager.GetString("restoringChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус.
        /// </summary>
        internal static string status {
            get {
                return ResourceManager.GetString("status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вам нужно закрыть модуль для продолжения.
        /// </summary>
        internal static string stillNeedToClose {
            get {
                return ResourceManager.GetString("stillNeedToClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Модуль обновления Ixterel Client.
        ///Модуль осуществляет загрузку последней версии программного обеспечения.
        ///
        ///Произвести обновление?.
        /// </summary>
        internal static string theUpdaterIsCurently {
            get {
                return ResourceManager.GetString("theUpdaterIsCurently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно подключится к FTP.
        /// </summary>
        internal static string unableToConnetToFtp {
            get {
                return ResourceManager.GetString("unableToConnetToFtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно произвести восстановление.
        /// </summary>
        internal static string unableToRestore {
            get {
                return ResourceManager.GetString("unableToRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на обновление закончено.
        /// </summary>
        internal static string updateFinished {
            get {
                return ResourceManager.GetString("updateFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Что нового:.
        /// </summary>
        internal static string whatsNew {
            get {
                return ResourceManager.GetString("whatsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на у вас запущены другие экземпляры мониторов.
        ///Пожалуйста, закройте все экземпляры Ixterel Client и попробуйте снова.
        ///.
        /// </summary>
        internal static string youHaveRunningClents {
            get {
                return ResourceManager.GetString("youHaveRunningClents", resourceCulture);
            }
        }
    }
}
