/*
 * Carries out one of three comment operations, chosen by the argument's mode. The show mode lists
 * every comment, metaComment adds a comment not tied to a task, and taskComment adds a comment to
 * one task. Listed comments go to the form as a block of text lines. The other two modes store
 * through CommentDataAccessor and leave a message for turnMessage. A missing task sets
 * DataNotFound, and an unknown mode returns false without setting a message.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.command;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command.Control
{
    class CommentCommand : AbCommand
    {
        private string message;

        protected override bool execute()
        {
            CommentCommandArg commandArg = (CommentCommandArg)argument;

            CommentDataAccessor access = CommentDataAccessor.getObject;

            bool result = false;

            List<CommentData> getComments;
            List<string> comments;
            int wkSortID;
            int intWk;

            TaskData task;
            CommentData comment;

            switch (commandArg.mode)
            {
                case CommentMode.show :
                    // Each comment becomes a date header, then a task-number line when its task's
                    // sort ID can still be found, then the comment text.
                    getComments = access.getComment();

                    comments = new List<string>();

                    foreach (CommentData data in getComments)
                    {
                        comments.Add("------ " + data.CreateDateStr + " ------");
                        if (data.TaskID != 0)
                        {
                            // Comments hold task IDs, so the number shown is looked up as a sort
                            // ID. A result of 0 or less leaves out the task line.
                            wkSortID = TaskDataAccessor.getObject.getSortIDFromTaskID(data.TaskID);
                            if (wkSortID > 0)
                            {
                                comments.Add("-- For TaskNo." + wkSortID + " --");
                            }
                        }

                        comments.Add(data.Comment);
                    }

                    form.addMultiText(comments);

                    result = true;
                    // The message is set empty so that no text follows the listed block.
                    this.message = string.Empty;

                    break;

                case CommentMode.metaComment :
                    // Only a comment that parses as an integer, such as 42, asks for confirmation;
                    // any other text is stored at once.
                    if (int.TryParse(commandArg.Comment, out intWk))
                    {
                        // 数値コメントの場合は確認後処理へ
                        if (!YesNoDialog.show(commandArg.Comment + "をコメントとして入力しますか？"))
                        {
                            this.message = "処理を中断しました。";
                            // Declining counts as success, so the abort text is shown as a normal
                            // message.
                            result = true;
                            break;
                        }
                    }

                    result = access.insertMetaComment(commandArg.Comment);
                    // The result is whatever insertMetaComment returns. On failure,
                    // turnErrorMessage shows the default error text instead of this message.
                    this.message = "全体コメントを追加しました。";

                    break;

                case CommentMode.taskComment :
                    task = TaskDataAccessor.getObject.getTask(commandArg.sortID);

                    if (task != null)
                    {
                        comment = new CommentData();
                        // The comment is linked by the task's internal TaskID, not by the sort ID
                        // the user typed.
                        comment.TaskID = task.TaskID;
                        comment.Comment = commandArg.Comment;

                        result = access.insertComment(comment);

                        this.message = "タスクNo." + task.SortID + " にコメントを追加しました。";
                    }
                    else
                    {
                        this.errorType = ErrorType.DataNotFound;
                        result = false;
                    }

                    break;
                    
                default :

                    break;
            }
            
            return result;
        }

        protected override string turnMessage()
        {
            return this.message;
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
