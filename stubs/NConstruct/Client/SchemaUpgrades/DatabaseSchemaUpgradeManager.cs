// Stand-in for the NConstruct application framework (client): the types shared by an
// application's database schema upgrade manager.
using System;

namespace NConstruct.Client.SchemaUpgrades
{
    /// <summary>
    /// Holds the question passed to the user during an upgrade and the kinds of database set-up.
    /// </summary>
    public class DatabaseSchemaUpgradeManager
    {
        /// <summary>
        /// Where the database lives: with the server for all clients, or with this client only.
        /// </summary>
        public enum CreationType
        {
            ServerClient,
            Client
        }

        /// <summary>
        /// A yes/no question to the user; the answering callback sets Answer.
        /// </summary>
        public class AnswerArg : EventArgs
        {
            public string Question { get; set; }

            public bool Answer { get; set; }
        }
    }
}
