using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ident.Infrastructure.TransferObjects
{
    /// <summary>
    /// The state of a connected cycler.
    /// </summary>
    public enum CyclerState
    {
        Offline,
        Idle,
        Running
    }

    /// <summary>
    /// One cycler position with the instrument activated there; an empty position has no serial
    /// number.
    /// </summary>
    [Serializable]
    public class CyclerTO : TransferObjectBase
    {
        private int position;
        private string cyclerName;
        private string serialNumber;
        private string cyclerType;
        private int opticalConfigurationId;
        private string opticalConfiguration;
        private int distributionChannel;
        private DateTime? nextVerification;
        private string verificationComment;
        private CyclerState cyclerState;
        private bool isActivated;

        public int Position
        {
            get { return position; }
            set { position = value; OnPropertyChanged("Position"); }
        }

        public string CyclerName
        {
            get { return cyclerName; }
            set { cyclerName = value; OnPropertyChanged("CyclerName"); }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; OnPropertyChanged("SerialNumber"); }
        }

        /// <summary>
        /// The instrument model as the instrument reports it.
        /// </summary>
        public string CyclerType
        {
            get { return cyclerType; }
            set { cyclerType = value; OnPropertyChanged("CyclerType"); OnPropertyChanged("EnumCyclerType"); }
        }

        /// <summary>
        /// The display text of CyclerType.
        /// </summary>
        public string EnumCyclerType
        {
            get { return cyclerType; }
        }

        /// <summary>
        /// 0 while the optical configuration is unknown.
        /// </summary>
        public int OpticalConfigurationId
        {
            get { return opticalConfigurationId; }
            set { opticalConfigurationId = value; OnPropertyChanged("OpticalConfigurationId"); }
        }

        public string OpticalConfiguration
        {
            get { return opticalConfiguration; }
            set { opticalConfiguration = value; OnPropertyChanged("OpticalConfiguration"); }
        }

        /// <summary>
        /// 255 when the instrument has no distribution channel to show.
        /// </summary>
        public int DistributionChannel
        {
            get { return distributionChannel; }
            set { distributionChannel = value; OnPropertyChanged("DistributionChannel"); }
        }

        public DateTime? NextVerification
        {
            get { return nextVerification; }
            set { nextVerification = value; OnPropertyChanged("NextVerification"); }
        }

        public string VerificationComment
        {
            get { return verificationComment; }
            set { verificationComment = value; OnPropertyChanged("VerificationComment"); }
        }

        public CyclerState CyclerState
        {
            get { return cyclerState; }
            set { cyclerState = value; OnPropertyChanged("CyclerState"); OnPropertyChanged("IsEditable"); OnPropertyChanged("IsRemovable"); }
        }

        public bool IsActivated
        {
            get { return isActivated; }
            set { isActivated = value; OnPropertyChanged("IsActivated"); }
        }

        /// <summary>
        /// A position can be edited while no run is going on.
        /// </summary>
        public bool IsEditable
        {
            get { return cyclerState != CyclerState.Running; }
        }

        /// <summary>
        /// An activated instrument can be removed while no run is going on.
        /// </summary>
        public bool IsRemovable
        {
            get { return isActivated && cyclerState != CyclerState.Running; }
        }

        public new CyclerTO DeepClone()
        {
            return (CyclerTO)Clone();
        }
    }
}
