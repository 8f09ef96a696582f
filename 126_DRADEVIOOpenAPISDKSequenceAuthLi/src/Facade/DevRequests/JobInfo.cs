/*
 * Converts the job section of a counter notification between NotifyJobInfo and typed values: a job
 * ID, a NotifyJobType, and continue and error flags. The constructor runs Parse, and
 * ToNotifyJobInfo writes the values back, with the type as its numeric string.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ジョブ情報です。
    /// </summary>
    public class JobInfo
    {
        private string m_JobID = null;
        /// <summary>
        /// Starts at Undefined and stays there when the source carries no type.
        /// </summary>
        private NotifyJobType m_Type = NotifyJobType.Undefined;
        private bool m_Continue = false;
        private bool m_Error = false;

        #region constructor
        /// <summary>
        /// ジョブ情報オブジェクトを生成します。
        /// </summary>
        public JobInfo(NotifyJobInfo source)
        {
            this.Parse(source);
        }
        #endregion constructor

        /// <summary>
        /// ジョブ情報オブジェクトからカウンタジョブ情報を生成します。
        /// </summary>
        /// <returns>カウンタジョブ情報オブジェクト</returns>
        public NotifyJobInfo ToNotifyJobInfo()
        {
            NotifyJobInfo notifyJobInfo = new NotifyJobInfo();
            notifyJobInfo.JobID = m_JobID;
            // Writes the enum's numeric value as decimal text. A type that parsed to Undefined
            // goes out as Undefined's own number, not as the text originally received.
            notifyJobInfo.Type = ((int)m_Type).ToString();
            // The continue flag uses ONOFF and the error flag uses OFFON. Parse uses the same
            // pairing, so each flag is written with the conversion it was read with.
            notifyJobInfo.ContinueStatus = OAPConvert.ONOFF(m_Continue);
            notifyJobInfo.ErrorStatus = OAPConvert.OFFON(m_Error);

            return notifyJobInfo;
        }

        /// <summary>
        /// カウンタジョブ情報からジョブ情報オブジェクトにパースします。
        /// </summary>
        /// <param name="source">カウンタジョブ情報オブジェクト</param>
        public void Parse(NotifyJobInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Non-integer text and integers with no NotifyJobType member both map to Undefined; a
            // defined number is cast directly.
            if (source.Type != null)
            {
                int type;
                if (int.TryParse(source.Type, out type))
                {
                    if (Enum.IsDefined(typeof(NotifyJobType), type) == false)
                    {
                        m_Type = NotifyJobType.Undefined;
                    }
                    else
                    {
                        m_Type = (NotifyJobType)type;
                    }
                }
                else
                {
                    m_Type = NotifyJobType.Undefined;
                }
            }
            // These three are assigned unconditionally, so null source values go straight into the
            // field or the conversion.
            m_JobID = source.JobID;
            m_Continue = OAPConvert.ONOFF(source.ContinueStatus);
            m_Error = OAPConvert.OFFON(source.ErrorStatus);
        }

        /// <summary>
        /// ジョブIDを取得します。
        /// </summary>
        public string JobID
        {
            get
            {
                return m_JobID;
            }
        }

        /// <summary>
        /// タイプを取得します。
        /// </summary>
        public NotifyJobType Type
        {
            get
            {
                return m_Type;
            }
        }

        /// <summary>
        /// フラグを取得します。
        /// </summary>
        public bool Continue
        {
            get
            {
                return m_Continue;
            }
        }

        /// <summary>
        /// エラーフラグを取得します。
        /// </summary>
        public bool Error
        {
            get
            {
                return m_Error;
            }
        }
    }
}
