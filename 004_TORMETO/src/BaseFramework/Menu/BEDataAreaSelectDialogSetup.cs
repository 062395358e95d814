/*
 * Holds the settings for the data-area selection dialog: the list columns as
 * BEDataAreaSelectListItem entries, whether the company list is shown, the caption of the
 * data-area list view, and the dialog size.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>データ領域・領域別データ選択ダイアログの設定情報を管理するクラス。</summary>
    public class BEDataAreaSelectDialogSetup
    {
        /// <summary>項目一覧を取得、設定します。</summary>
        public List<BEDataAreaSelectListItem> ListItems { get; set; }

        public bool CompanyListVisible { get; set; }

        public string DataAreaListViewCaption { get; set; }

        public Size DialogSize { get; set; }
    }
}
