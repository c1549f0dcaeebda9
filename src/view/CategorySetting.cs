/*
 * Lets the user edit the category list in a dialog: the list given to setCategoryList is kept as
 * innerCategList, and the add and apply buttons change that list in memory and redraw the list box
 * from it. Picking an entry in the list box loads its name, colours and id into the form's fields,
 * which apply then writes back. Nothing reaches the database until the close button, which
 * replaces all stored categories with the current list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.connection;

namespace com.rennebex.kybernetes.view {
    internal partial class CategorySetting : Form {

        private System.Drawing.Color frColor;
        private System.Drawing.Color bgColor;
        private int categId;
        /// <summary>
        /// The same list object the caller passed in, so additions, edits and removals made here
        /// are also seen by the caller.
        /// </summary>
        private List<CategoryData> innerCategList;

        internal CategorySetting() {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e) {

            // 更新用のクエリを作成して実行
            List<MultiSQLRunnningBean> queryList = new List<MultiSQLRunnningBean>();

            // まずはデータ削除
            List<object> prmList = new List<object>();
            // Clearing runs first in the batch so the inserts that follow rebuild the stored
            // categories from innerCategList without earlier rows left behind.
            queryList.Add(new MultiSQLRunnningBean(SqlDictionary.clearCategory,prmList));

            // その後、今のデータ情報をすべて入る
            foreach (CategoryData obj in this.innerCategList) {
                prmList= new List<object>();
                prmList.Add(obj.CategId);
                prmList.Add(obj.Category);
                prmList.Add(obj.FRColor);
                prmList.Add(obj.BGColor);
                queryList.Add(new MultiSQLRunnningBean(SqlDictionary.insertCategory,prmList));

            }

            // If updateData throws, Close below is not reached and the dialog stays open.
            TaskDBConnection.Connection.updateData(queryList);

            this.Close();
        }

        private void btnSetFR_Click(object sender, EventArgs e) {
            // A cancelled dialog leaves the colour as it was.
            if (this.FrColorDialog.ShowDialog() != DialogResult.OK) { return; }
            this.frColor = this.FrColorDialog.Color;
            this.lblSample.ForeColor = this.frColor;
        }

        private void btnSetBG_Click(object sender, EventArgs e) {
            this.bgColor = System.Drawing.Color.Black;
            this.lblSample.BackColor = System.Drawing.Color.Black;
        }

        internal void setCategoryList(List<CategoryData> categList) {
            // The list box shows dataForDropDown.Val for each entry, while a selection looks
            // entries up by Category, so a pick loads data only when those two texts match.
            this.CateglistBox.Items.Clear();
            this.innerCategList = categList;
            foreach (CategoryData data in categList) {
                this.CateglistBox.Items.Add(data.dataForDropDown.Val);
            }
        }

        private void CateglistBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.CateglistBox.SelectedItem == null) {
                return;
            }
            IEnumerable<CategoryData> datas = from data in this.innerCategList
                                              where data.Category == this.CateglistBox.SelectedItem.ToString()
                                              select data;
            // If several entries share the selected name, each is loaded in turn and the last
            // one's values remain.
            foreach (CategoryData data in datas) {
                this.txtCategName.Text = data.Category;
                this.frColor = data.FRColorObject;
                this.bgColor = data.BGColorObject;
                this.categId = data.CategId;
                this.lblSample.ForeColor = this.frColor;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            if (this.txtCategName.Text == String.Empty) {
                return;
            }
            // 同名のカテゴリがあった場合
            IEnumerable<CategoryData> datas = from data in this.innerCategList
                              where data.Category == this.txtCategName.Text
                              select data;
            // Any existing entry with this name stops the add.
            foreach (CategoryData data in datas) {
                return;
            }

            CategoryData dat = new CategoryData();
            dat.Category = this.txtCategName.Text;
            dat.FRColor = this.frColor.ToArgb();
            dat.BGColor = this.bgColor.ToArgb();

            // IDの新規割当
            int max = 0;
            // Max throws on an empty sequence, so an empty list starts ids at 1; otherwise ids 1,
            // 2 and 5 give 6. The list box count stands in for the list's size because
            // setCategoryList keeps both in step.
            if (this.CateglistBox.Items.Count > 0) {
                max = (from data in this.innerCategList select data.CategId).Max();
            }
            dat.CategId = max + 1;

            this.innerCategList.Add(dat);
            this.setCategoryList(this.innerCategList);
            this.txtCategName.Clear();
        }

        private void btnApply_Click(object sender, EventArgs e) {

            // テキストボックスもIDも空
            if (String.IsNullOrEmpty(this.txtCategName.Text) && categId == 0) {
                return;
            }
            IEnumerable<CategoryData> datas = from data in innerCategList
                                              where data.CategId == categId
                                              select data;
            foreach (CategoryData data in datas) {
                // テキスト名が空になった場合、削除
                if (String.IsNullOrEmpty(this.txtCategName.Text)) {
                    innerCategList.Remove(data);
                    // Leaving the loop at once is needed, since removing from innerCategList while
                    // the query over it is still being enumerated would make the next step throw.
                    break;
                }

                // Only the name and the text colour are written back to the entry.
                data.Category = this.txtCategName.Text;
                data.FRColor = this.frColor.ToArgb();
            }
            setCategoryList(innerCategList);
        }

    }

}
