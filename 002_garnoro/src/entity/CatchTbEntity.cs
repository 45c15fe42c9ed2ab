/*
 * Groups the objects one catch run needs: CatchInfo, CatchCommonEntity, CatchSetEntity, two flags
 * that start false, and a string callback. The properties read and write their backing fields
 * directly without any checks.
 */
namespace garnoro.entity
{
    public class CatchTbEntity
    {
        private CatchInfo catchInfo;
        private CatchCommonEntity commonEntity;
        /// <summary>
        /// This public callback field starts null unless a caller assigns it.
        /// </summary>
        public System.Action<string> method;

        private bool isGaoji1 = false;
        private bool isTask1 = false;
        private CatchSetEntity catchSetEntity;



        public CatchInfo CatchInfo { get => catchInfo; set => catchInfo = value; }
        public CatchCommonEntity CommonEntity { get => commonEntity; set => commonEntity = value; }
        public bool IsGaoji { get => isGaoji1; set => isGaoji1 = value; }
        public bool IsTask { get => isTask1; set => isTask1 = value; }
        public CatchSetEntity CatchSetEntity { get => catchSetEntity; set => catchSetEntity = value; }
    }
}
