/*
 * Loads every category through CategoryDataAccessor and hands the list to the form's category
 * settings dialog, which does any further work. execute always returns true and turnMessage is
 * empty, so the command itself reports nothing.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// 操作内部コマンド用のコマンドクラス
    /// 設計方針として、データアクセス層を閲覧する最低限のビジネス本文だけ実装し、
    /// それ以外の操作は画面に任せることとする。
    /// </summary>
    class AllCategInner : AbCommand
    {
        protected override bool execute()
        {
            //　横断的に使う可能性があるため、本文に格納せず直で呼ぶ
            List<com.rennebex.kybernetes.data.DAO.CategoryData> categ = CategoryDataAccessor.getObject.getAllCategory();
            form.invokeCategSettingDialog(categ);
            return true;
        }

        protected override string turnMessage()
        {
            return string.Empty;
        }

        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
