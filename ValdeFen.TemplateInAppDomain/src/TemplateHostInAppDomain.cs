/*
 * Loads an add-on into its own AppDomain and reports its name, icon, identifier and assembly name
 * through a host object created inside that domain. The constructor only fixes the directory
 * handed to the host. CreateDataHandler must run before any getter: it resolves the script path,
 * collects the locations of assemblies already loaded in the current domain, creates the new
 * domain and the host in it, and asks the host for the component. Dispose releases the host and
 * then unloads the domain.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using ValdeFen.Templates;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
namespace ValdeFen.TemplateInAppDomain
{
    /*---------------------------------------資料処理類-------------------------------------------------*/
    /// <summary>
    /// アセンブリにある門番からデータ処理インタフェースとして使う。
    /// </summary>
    public class TemplateHostInAppDomain : IDisposable
    {
        /// <summary>
        /// Starts true, but the constructor sets it to false, so an instance only counts as
        /// disposed once Dispose has run; later calls then return at once.
        /// </summary>
        private bool m_IsDisposed = true;
        private TemplateHost m_objTemplateHost;
        private string m_szScript;
        private string m_szAssemblyPath = string.Empty;
        private AppDomain m_TemplateDomain;
        private ITemplateComponent m_objComp;
        /// <summary>
        /// The Constructor
        /// </summary>
        /// <param name="szAssemblyPath">AddOn FilePath</param>
        public TemplateHostInAppDomain(string szAssemblyPath)
        {
            m_IsDisposed = false;
            // Only an exact empty string selects the default path built from the application path
            // and Config.AppCache; null is stored unchanged.
            if (szAssemblyPath == string.Empty)
            {
                m_szAssemblyPath = ValdeFenAPI.GlobalAPI.AppSetting.AppPath + Config.AppCache;
            }
            else
            {
                m_szAssemblyPath = szAssemblyPath;
            }
        }
        #region IDisposable

        /// <summary>
        /// Dispose
        /// </summary>
        private void Dispose()
        {
            if (m_IsDisposed) return;
            if (m_objTemplateHost != null)
            {
                ((IWorkingComponent)m_objTemplateHost).Dispose();
            }
            if (m_TemplateDomain != null)
            {
                // The host is disposed first because it was created inside this domain and cannot
                // be reached once the domain is unloaded.
                AppDomain.Unload(m_TemplateDomain);
            }
            m_szAssemblyPath = null;
            m_IsDisposed = true;
        }


        #endregion

        #region IDisposable メンバー

        /// <summary>
        /// Implemented explicitly, so cleanup is reachable only through an IDisposable reference,
        /// such as a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion
        #region Handler相関の関数
        /// <summary>
        /// add-onファイルを調べ、そして必要とするハンドラ対象を署名し、取り出します。
        /// </summary>
        /// <param name="szFile">AddOnFilePath</param>
        /// <param name="bStartAddOn">flag</param>
        public void CreateDataHandler(string szFile, bool bStartAddOn)
        {           
            string szName="";
            // An empty szFile reuses the script path resolved by the previous call.
            string szScript = m_szScript;
           
            //スクリプトファイルパスの修正
            if (szFile != string.Empty)
            {
                szScript = szFile;              
               
            }
            // A path that does not exist as given is taken as relative and prefixed with the
            // application path. For example, "x.dll" becomes AppPath + "x.dll". The result is not
            // checked again.
            if (!(File.Exists(szScript)))//フルファイルパスに含まっていないの場合には
            {//フルパス
                szScript = ValdeFenAPI.GlobalAPI.AppSetting.AppPath + szScript;
            }
            // The file name becomes the friendly name of the new domain.
            szName = new FileInfo(szScript).Name;
            m_szScript = szScript;
            //ドメインの作成前に他ののアセンブリにある門番やオブジェクトドメイン関係アセンブリを読み込む
            string[] szReferenceAssemblies = null;
            var szAssemblies= from a in AppDomain.CurrentDomain.GetAssemblies() 
                                             select a.Location;
            
            // The array gets one slot per loaded assembly, and the loop fills every slot.
            szReferenceAssemblies = new string[szAssemblies.Count()];
            int iCount = 0;
            foreach (string szAssembly in szAssemblies.AsEnumerable())
            {
                if (!szAssembly.Contains("AddOns"))
                {
                    //アセンブリリスト取得。AddOn処理は除く
                    szReferenceAssemblies[iCount++] = szAssembly;
                }
                else
                {//アセンブリ数を合わせるために
                    // Locations containing "AddOns" are replaced by a copy of the first entry, so
                    // add-on assemblies are not passed on as references.
                    szReferenceAssemblies[iCount++] = szReferenceAssemblies[0];
                }
            }    
            #region 当方代码
            //AddOn新たにロードためのappdomainの作成
            m_TemplateDomain = AppDomain.CreateDomain(szName); //新しいドメインの作成
            //追加アドオンをロードする
            //加载门卫
            m_objTemplateHost = (TemplateHost)m_TemplateDomain.CreateInstanceAndUnwrap("Templates",
                               "ValdeFen.Templates.TemplateHost", true, BindingFlags.CreateInstance,
                               null, new object[] { true, m_szAssemblyPath }, null, null, null);
            //加载插件自身
            m_objComp= m_objTemplateHost.GetDataHandler(szScript, szReferenceAssemblies, bStartAddOn);
            #endregion
        }
        /// <summary>
        /// ハンドラー名を返します。
        /// </summary>
        /// <returns>handlerName</returns>
        public string GetName()
        {
            // Each getter calls into the component, which CreateDataHandler sets.
            return m_objComp.GetName();
        }

        /// <summary>
        /// ハンドラーのアイコンを返します。
        /// </summary>
        public MemoryStream GetComponentIcon()
        {
            return m_objComp.GetComponentIcon();
        }      
        
        /// <summary>
        /// ハンドラーID 
        /// </summary>
        public Guid GetIdentifier()
        {
            // The template ID is turned into a Guid; the Guid constructor throws if the value is
            // not in a form it accepts.
            return new Guid(m_objComp.GetTemplateID());
        }      
       /// <summary>
       ///アセンブリ名取得
       /// </summary>
        public string GetAssemblyName()
        {
            // This name comes from the host rather than the component.
            return m_objTemplateHost.szGetAssemblyName();
        }
        #endregion
    }
}
