/*
 * Edits the list of time areas in memory and writes it to the database when the form is closed.
 * setTimeareaList must be called first: it stores the list that the other handlers read and change
 * in place, and it fills the list box. Selecting an entry copies it into the three text boxes and
 * remembers its key. Add appends an entry with an unused key. Apply edits the remembered entry, or
 * removes it when the key box is empty. Close replaces the table with one clear statement followed
 * by one insert per entry, sent as a single updateData call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// 時間帯設定用フォームです。
    /// </summary>
    public partial class TimeAreaSetting : Form
    {
        /// <summary>
        /// This is the caller's own list object, so Add and Apply change what the caller holds too.
        /// </summary>
        private List<TimeAreaData> innerList;
        /// <summary>
        /// Key of the entry selected last. It is null until a selection is made, and in that case
        /// Apply finds no entry to change.
        /// </summary>
        private string targetForChg;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TimeAreaSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新時処理です。リストの変更時に、テキストに選択した時間帯の値を設定します。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TimeareaListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilding the list clears the selection and raises this event with no item.
            if (this.TimeareaListBox.SelectedItem == null)
            {
                return;
            }
            // The first character of the displayed text is used as the key, so only entries whose
            // AreaStr equals that one character are found.
            var target = this.TimeareaListBox.SelectedItem.ToString().Substring(0, 1);
            var query = from data in innerList
                        where data.AreaStr == target
                        select data;

            // If several entries share the key, the last one fills the boxes.
            foreach (var bean in query)
            {
                this.txtArea.Text = bean.AreaStr;
                this.targetForChg = bean.AreaStr;
                this.txtFrom.Text = bean.StartTime.ToString();
                this.txtTo.Text = bean.EndTime.ToString();
            }
        }

        /// <summary>
        /// 時間帯リストを設定します。
        /// </summary>
        /// <param name="dataList">時間帯リスト</param>
        internal void setTimeareaList(List<TimeAreaData> dataList)
        {
            this.TimeareaListBox.Items.Clear();
            // Stored before the items are added, because the selection handler searches innerList.
            this.innerList = dataList;

            foreach (var item in innerList)
            {
                this.TimeareaListBox.Items.Add(item.TextForDropDown);
            }
        }

        /// <summary>
        /// 更新および閉じるボタンです。
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            List<MultiSQLRunnningBean> list = new List<MultiSQLRunnningBean>();

            // The clear statement goes first in the list, so the inserts that follow leave the
            // table holding exactly the in-memory list.
            list.Add(new MultiSQLRunnningBean(
                SqlDictionary.clearTimeArea
                , new List<Object>()));

            foreach (var list_item in innerList)
            {
                // Arguments are added in the order key, start, end, which is the order
                // insertTimeArea receives them.
                List<Object> args = new List<Object>();
                args.Add(list_item.AreaStr);
                args.Add(list_item.StartTime);
                args.Add(list_item.EndTime);

                list.Add(new MultiSQLRunnningBean(
                    SqlDictionary.insertTimeArea
                    , args));
            }

            // The form closes whatever updateData returns.
            TaskDBConnection.Connection.updateData(list);
            this.Close();
        }

        /// <summary>
        /// 追加ボタンです。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty key box adds nothing.
            if (this.txtArea.Text == String.Empty) { return; }

            var query = from data in innerList
                        where data.AreaStr == txtArea.Text.ToUpper()
                        select data;

            // An existing entry with the same key stops the add. The key is stored in upper case,
            // as Apply does.
            foreach (var bean in query)
            {
                // A match ends the handler before a new entry is created.
                return;
            }

            var newData = new TimeAreaData();
            newData.AreaStr = txtArea.Text.ToUpper();
            // The text is handed to TimeComponent as typed, and its parsing rules apply.
            newData.StartTime = new TimeComponent(txtFrom.Text);
            newData.EndTime = new TimeComponent(txtTo.Text);

            innerList.Add(newData);

            // The list box is rebuilt so the new entry appears. This also clears the selection.
            setTimeareaList(this.innerList);
        }

        /// <summary>
        /// 適用ボタンです。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAply_Click(object sender, EventArgs e)
        {
            // The key of another existing entry is not taken over.
            if (this.txtArea.Text.ToUpper() != targetForChg && innerList.Any(data => data.AreaStr == this.txtArea.Text.ToUpper())) { return; }

            // Example: select "A" and type "b". The entry becomes "B", but targetForChg still
            // holds "A", so a second Apply is stopped by the check above.
            var query = from data in innerList
                        where data.AreaStr == targetForChg
                        select data;

            foreach (var bean in query)
            {
                if (string.IsNullOrEmpty(this.txtArea.Text))
                {
                    innerList.Remove(bean);
                    // The break is needed because removing from innerList while the query
                    // enumerates it would throw InvalidOperationException on the next step.
                    break;
                }

                // Apply stores the key in upper case, as Add does.
                bean.AreaStr = this.txtArea.Text.ToUpper();
                bean.StartTime = new TimeComponent(this.txtFrom.Text);
                bean.EndTime = new TimeComponent(this.txtTo.Text);
            }

            // The rebuild clears the selection, so the text boxes keep the values that were just
            // applied until another entry is selected.
            setTimeareaList(this.innerList);
        }
    }
}
