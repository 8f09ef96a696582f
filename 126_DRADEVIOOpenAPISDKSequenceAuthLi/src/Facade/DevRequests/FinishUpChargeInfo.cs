/*
 * Groups the five finishing charges (one-point staple, multi-point staple, punch, booklet fold and
 * other fold) used by the copy and print charge classes. All five are created in the constructor,
 * and the properties only read them, so none is ever null. Each one changes only through its own
 * Parse; replacing the whole group means creating a new FinishUpChargeInfo.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class FinishUpChargeInfo
    {
        private FinishUpCharge m_OnePointStaple;
        private FinishUpCharge m_MultiPointStaple;
        private FinishUpCharge m_Punch;
        private FinishUpCharge m_BookletFold;
        private FinishUpCharge m_OtherFold;

        public FinishUpChargeInfo()
        {
            m_OnePointStaple = new FinishUpCharge();
            m_MultiPointStaple = new FinishUpCharge();
            m_Punch = new FinishUpCharge();
            m_BookletFold = new FinishUpCharge();
            m_OtherFold = new FinishUpCharge();
        }

        public FinishUpCharge OnePointStaple
        {
            get
            {
                return m_OnePointStaple;
            }
        }
        
        public FinishUpCharge MultiPointStaple
        {
            get
            {
                return m_MultiPointStaple;
            }
        }
        
        public FinishUpCharge Punch
        {
            get
            {
                return m_Punch;
            }
        }
        
        public FinishUpCharge BookletFold
        {
            get
            {
                return m_BookletFold;
            }
        }
        
        public FinishUpCharge OtherFold
        {
            get
            {
                return m_OtherFold;
            }
        }
    }
}
