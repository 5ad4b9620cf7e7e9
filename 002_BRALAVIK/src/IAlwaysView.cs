/*
 * Declares the contract a view offers its host: events for culture change, reload, diagnosis
 * simulation, profile reads and lock status, plus communication, connection and protection state,
 * extended diagnosis status arrays, sequence starting, menu lookup and resource loading.
 */
using System;
using System.Runtime.InteropServices;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    /// <summary>
    /// ComVisible(false) keeps this interface out of COM type export, even when the assembly itself
    /// is COM-visible.
    /// </summary>
    [ComVisible(false)]
    public interface IAlwaysView
    {
        event EventHandler<CultureArgs> OnCultureChanged;
        event EventHandler<EventArgs> OnDoReload;
        event EventHandler<EventArgs> OnDiagSimulate;
        event EventHandler<EventArgs> OnProfileRead;

        bool CommunicationActive { get; set; }
        
        int GetCountryCode { get; }

        void SetExtDiagnosisStatus(Int32[] iArrStatus1, Int32[] iArrStatus2);

        Int32[] GetExtDiagnosisStatusCtrl1();

        Int32[] GetExtDiagnosisStatusCtrl2();

        bool StartSequenceInQueue(string sIdentifier);

        SV4USER UserLevel { get; }
       
        /// <summary>
        /// Unlike StartSequenceInQueue, it takes a force flag and reports its outcome as a
        /// GeneralCodes value rather than a bool.
        /// </summary>
        GeneralCodes StartSequence(string sequenceName, bool force);

        bool IsConnected { get; }

        bool GetFDTLockStatus { get; }

        bool IsWriteProtcted { get; }

        /// <summary>
        /// Checks whether the communication is set properly
        /// </summary>
        bool IsCommunicationSet();

        IDlg GetDTGDlg { get; }

        DTGMenu GetMenu(string menuIdentifier);

        object LoadResIcon(string resourceId);

        object LoadResImage(string resourceId);
        
        String LoadResString(String strResourceName);

        /// <summary>
        /// Unlike the other events, this one carries CustomEventArgs.
        /// </summary>
        event EventHandler<CustomEventArgs> FDTLockStatus;
    }
}
