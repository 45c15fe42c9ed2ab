/*
 * Carries data with no logic: a list of CatchInfo items, a CatchCommonEntity, a CatchSetEntity and
 * an IsTask flag.
 */
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.entity
{
    public class StartCatchEntity
    {
        public IList<CatchInfo> CatchInfoList { get; set; }
        public CatchCommonEntity CommonEntity { get; set; }
        public bool IsTask { get; set; }
        public CatchSetEntity CatchSetEntity { get; set; }
    }
}
