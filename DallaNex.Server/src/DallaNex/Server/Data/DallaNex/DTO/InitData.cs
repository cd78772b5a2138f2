/*
 * Read-only bundle of recurrences, a DitData, task types, backlog history DTOs and a pair of
 * flags, all fixed at construction.
 */
using NConstruct.Server.Common.Core.ValueObjects;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    using System.Collections;
    using System.Collections.Generic;

    public class InitData
    {
        public InitData(IList recurrences, DitData ditData, IList taskTypes, IList<BacklogHistoryDTO> backlogHistoryDtos, Pair<bool, bool> areListsClosed)
        {
            // The references are stored as given, with no copy or null check, so later changes to
            // a passed list show through the properties.
            _Recurrences = recurrences;
            _DitData = ditData;
            _TaskTypes = taskTypes;
            _BacklogHistoryDtos = backlogHistoryDtos;
            _AreListsClosed = areListsClosed;
        }

        public IList Recurrences => this._Recurrences;

        public DitData DitData => this._DitData;

        public IList TaskTypes => this._TaskTypes;

        public IList<BacklogHistoryDTO> BacklogHistoryDtos => this._BacklogHistoryDtos;

        public Pair<bool, bool> AreListsClosed => this._AreListsClosed;

        private readonly IList _Recurrences;
        private readonly DitData _DitData;
        private readonly IList _TaskTypes;
        private readonly IList<BacklogHistoryDTO> _BacklogHistoryDtos;
        private readonly Pair<bool, bool> _AreListsClosed;
    }
}
