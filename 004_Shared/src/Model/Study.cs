using System.Collections.Generic;

namespace Alea.Shared.Model
{
    /// <summary>
    /// A study is a test scenario that can be assigned to a run
    /// </summary>
    public class Study : ModelBase
    {
        /// <summary>
        /// Short name of this study (Tablet)
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Root name of this study (D3_G3_ex5, D4_G3_ex5) - additional Information to Name  
        /// </summary>
        public string RootName { get; set; } = string.Empty;

        /// <summary>
        /// Title of this study (Tablet)
        /// </summary>
        public string Title { get; set; } = string.Empty;

        /// <summary>
        /// Subtitle of this study (Leserechner mit Tastatur, Maus und integrierter Bildschirmtastatur)
        /// </summary>
        public string SubTitle { get; set; } = string.Empty;

        /// <summary>
        /// Study's descriptive lines
        /// </summary>
        public List<string> Descriptions { get; set; } = [];

        /// <summary>
        /// Study's revision iteration
        /// </summary>
        public string Revision { get; set; } = string.Empty;

        /// <summary>
        /// If a study is disabled it can only be viewed in the lists but not used to launch or start a new session. 
        /// </summary>
        public bool IsDisabled { get; set; }
    }
}
