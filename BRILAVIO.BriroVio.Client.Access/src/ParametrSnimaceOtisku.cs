/*
 * Holds one settings record as a serializable EditRecord subclass: a name, one boolean flag and
 * thirty int device settings, each behind a virtual property. Both constructors hand the fixed
 * kind code and the id to the base class, and then call OnConstructor; the long form also passes
 * the change time, the changing user and the history flag. Each setter compares the new value with
 * its field. Only when they differ does it write the field and then call PropertyChanged with that
 * property's own name. GetDescription builds the display text from Nazev alone and passes it to
 * SpecialDescription.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// Fingerprint scanner settings of kind (int)KodAgenda.ParametrSnimaceOtisku. Every device setting is a
  /// plain int, and no setter checks its range.
  /// </summary>
  [Serializable]
  public class ParametrSnimaceOtisku : EditRecord
  {
    #region Variables

    /// <summary>
    /// Until a caller sets them, the fields keep their language defaults: nazev null, vychozi false
    /// and each int 0. No constructor in this class assigns any of them directly.
    /// </summary>
    private string nazev;
    private bool vychozi;
    private int timeout;
    private int templateSize;
    private int enrollMode;
    private int securityLevel;
    private int encryptionMode;
    private int sensorType;
    private int baudRate;
    private int imageFormat;
    private int baudRate2;
    private int sendScanSuccess;
    private int asciiPacket;
    private int rotateImage;
    private int rotation;
    private int sensitivity;
    private int imageQuality;
    private int autoResponse;
    private int networkMode;
    private int freeScan;
    private int provisionalEnroll;
    private int passWhenEmpty;
    private int responseDelay;
    private int matchingTimeout;
    private int enrollDisplacement;
    private int lightingCondition;
    private int freeScanDelay;
    private int fastMode;
    private int opticalMatchingTimeout;
    private int opticalSensitivity;
    private int opticalSecurityLevel;
    private int opticalBritghtness;

    #endregion

    #region Contructors

    /// <summary>
    /// The short form creates a new record. The long form also carries the change time, the
    /// changing user and the history flag.
    /// </summary>
    public ParametrSnimaceOtisku(Guid id) : base((int)KodAgenda.ParametrSnimaceOtisku, id) { OnConstructor(); }
    /// <summary>
    /// Both forms pass the same kind code, so the kind never depends on which constructor built the
    /// record. OnConstructor runs last in each, after the base constructor has finished.
    /// </summary>
    public ParametrSnimaceOtisku(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base((int)KodAgenda.ParametrSnimaceOtisku, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

    #endregion

    #region Common properties
    #endregion
    #region Specific properties

    /// <summary>
    /// Each property is virtual, so a subclass may override it. An override that does not call the
    /// base setter also skips its comparison and its PropertyChanged call.
    /// </summary>
    public virtual string Nazev
    {
      get { return nazev; }
      set
      {
        // Every setter in this class follows one pattern: it writes and notifies only when the
        // value differs. Reassigning an unchanged value therefore raises no event and does not
        // mark the record modified.
        if (nazev != value)
        {
          // The string check compares contents ordinally. Assigning an equal string from another
          // instance raises nothing, while "abc" to "ABC" or null to "" each count as a change and
          // notify.
          nazev = value;
          // The field is written before PropertyChanged is called, so a handler that reads Nazev
          // during the notification already sees the new value.
          PropertyChanged("Nazev");
        }
      }
    }
    /// <summary>
    /// Vychozi is stored on this record alone. Nothing here clears the flag on other scanner
    /// settings when it is set.
    /// </summary>
    public virtual bool Vychozi
    {
      get { return vychozi; }
      set
      {
        if (vychozi != value)
        {
          vychozi = value;
          // A bool can only flip, so setting true twice notifies on the first call only. Setting
          // false on a new record notifies nothing, because false is the starting value.
          PropertyChanged("Vychozi");
        }
      }
    }
    public virtual int Timeout
    {
      get { return timeout; }
      set
      {
        // The value is stored exactly as given; its unit is not defined here.
        if (timeout != value)
        {
          timeout = value;
          PropertyChanged("Timeout");
        }
      }
    }
    /// <summary>
    /// Int comparison is exact. On a new record the first assignment of 0 raises no notification,
    /// because 0 is already the stored value; 0 to 1 then notifies once, and a repeated 1 notifies
    /// nothing.
    /// </summary>
    public virtual int TemplateSize
    {
      get { return templateSize; }
      set
      {
        if (templateSize != value)
        {
          templateSize = value;
          // Only the property name is passed to PropertyChanged, not the old or new value, so a
          // listener that needs the value reads TemplateSize back.
          PropertyChanged("TemplateSize");
        }
      }
    }
    public virtual int EnrollMode
    {
      get { return enrollMode; }
      set
      {
        if (enrollMode != value)
        {
          enrollMode = value;
          PropertyChanged("EnrollMode");
        }
      }
    }
    public virtual int SecurityLevel
    {
      get { return securityLevel; }
      set
      {
        if (securityLevel != value)
        {
          securityLevel = value;
          PropertyChanged("SecurityLevel");
        }
      }
    }
    public virtual int EncryptionMode
    {
      get { return encryptionMode; }
      set
      {
        if (encryptionMode != value)
        {
          encryptionMode = value;
          PropertyChanged("EncryptionMode");
        }
      }
    }
    public virtual int SensorType
    {
      get { return sensorType; }
      set
      {
        if (sensorType != value)
        {
          sensorType = value;
          PropertyChanged("SensorType");
        }
      }
    }
    public virtual int BaudRate
    {
      get { return baudRate; }
      set
      {
        // BaudRate and BaudRate2 are independent fields with separate notifications.
        if (baudRate != value)
        {
          baudRate = value;
          PropertyChanged("BaudRate");
        }
      }
    }
    public virtual int ImageFormat
    {
      get { return imageFormat; }
      set
      {
        if (imageFormat != value)
        {
          imageFormat = value;
          PropertyChanged("ImageFormat");
        }
      }
    }
    public virtual int BaudRate2
    {
      get { return baudRate2; }
      set
      {
        if (baudRate2 != value)
        {
          baudRate2 = value;
          PropertyChanged("BaudRate2");
        }
      }
    }
    public virtual int SendScanSuccess
    {
      get { return sendScanSuccess; }
      set
      {
        if (sendScanSuccess != value)
        {
          sendScanSuccess = value;
          PropertyChanged("SendScanSuccess");
        }
      }
    }
    public virtual int AsciiPacket
    {
      get { return asciiPacket; }
      set
      {
        if (asciiPacket != value)
        {
          asciiPacket = value;
          PropertyChanged("AsciiPacket");
        }
      }
    }
    /// <summary>
    /// RotateImage and Rotation are stored separately and nothing here keeps them consistent.
    /// Setting one leaves the other, and its notification, untouched.
    /// </summary>
    public virtual int RotateImage
    {
      get { return rotateImage; }
      set
      {
        if (rotateImage != value)
        {
          rotateImage = value;
          PropertyChanged("RotateImage");
        }
      }
    }
    public virtual int Rotation
    {
      get { return rotation; }
      set
      {
        if (rotation != value)
        {
          rotation = value;
          PropertyChanged("Rotation");
        }
      }
    }
    public virtual int Sensitivity
    {
      get { return sensitivity; }
      set
      {
        if (sensitivity != value)
        {
          sensitivity = value;
          PropertyChanged("Sensitivity");
        }
      }
    }
    public virtual int ImageQuality
    {
      get { return imageQuality; }
      set
      {
        if (imageQuality != value)
        {
          imageQuality = value;
          PropertyChanged("ImageQuality");
        }
      }
    }
    public virtual int AutoResponse
    {
      get { return autoResponse; }
      set
      {
        if (autoResponse != value)
        {
          autoResponse = value;
          PropertyChanged("AutoResponse");
        }
      }
    }
    public virtual int NetworkMode
    {
      get { return networkMode; }
      set
      {
        if (networkMode != value)
        {
          networkMode = value;
          PropertyChanged("NetworkMode");
        }
      }
    }
    public virtual int FreeScan
    {
      get { return freeScan; }
      set
      {
        if (freeScan != value)
        {
          freeScan = value;
          PropertyChanged("FreeScan");
        }
      }
    }
    public virtual int ProvisionalEnroll
    {
      get { return provisionalEnroll; }
      set
      {
        if (provisionalEnroll != value)
        {
          provisionalEnroll = value;
          PropertyChanged("ProvisionalEnroll");
        }
      }
    }
    public virtual int PassWhenEmpty
    {
      get { return passWhenEmpty; }
      set
      {
        if (passWhenEmpty != value)
        {
          passWhenEmpty = value;
          PropertyChanged("PassWhenEmpty");
        }
      }
    }
    /// <summary>
    /// Notifications fire per property. Assigning several settings one after another, for example
    /// ResponseDelay then MatchingTimeout, raises one PropertyChanged call for each value that
    /// actually changed.
    /// </summary>
    public virtual int ResponseDelay
    {
      get { return responseDelay; }
      set
      {
        if (responseDelay != value)
        {
          responseDelay = value;
          PropertyChanged("ResponseDelay");
        }
      }
    }
    public virtual int MatchingTimeout
    {
      get { return matchingTimeout; }
      set
      {
        if (matchingTimeout != value)
        {
          matchingTimeout = value;
          PropertyChanged("MatchingTimeout");
        }
      }
    }
    public virtual int EnrollDisplacement
    {
      get { return enrollDisplacement; }
      set
      {
        if (enrollDisplacement != value)
        {
          enrollDisplacement = value;
          PropertyChanged("EnrollDisplacement");
        }
      }
    }
    public virtual int LightingCondition
    {
      get { return lightingCondition; }
      set
      {
        if (lightingCondition != value)
        {
          lightingCondition = value;
          PropertyChanged("LightingCondition");
        }
      }
    }
    /// <summary>
    /// FreeScanDelay is independent of FreeScan. A delay can be stored and notified whatever value
    /// FreeScan holds.
    /// </summary>
    public virtual int FreeScanDelay
    {
      get { return freeScanDelay; }
      set
      {
        if (freeScanDelay != value)
        {
          freeScanDelay = value;
          PropertyChanged("FreeScanDelay");
        }
      }
    }
    public virtual int FastMode
    {
      get { return fastMode; }
      set
      {
        if (fastMode != value)
        {
          fastMode = value;
          PropertyChanged("FastMode");
        }
      }
    }
    /// <summary>
    /// The Optical settings are fields of their own. OpticalMatchingTimeout, OpticalSensitivity and
    /// OpticalSecurityLevel never read or change MatchingTimeout, Sensitivity or SecurityLevel, and
    /// each raises only its own notification.
    /// </summary>
    public virtual int OpticalMatchingTimeout
    {
      get { return opticalMatchingTimeout; }
      set
      {
        if (opticalMatchingTimeout != value)
        {
          opticalMatchingTimeout = value;
          PropertyChanged("OpticalMatchingTimeout");
        }
      }
    }
    public virtual int OpticalSensitivity
    {
      get { return opticalSensitivity; }
      set
      {
        if (opticalSensitivity != value)
        {
          opticalSensitivity = value;
          PropertyChanged("OpticalSensitivity");
        }
      }
    }
    public virtual int OpticalSecurityLevel
    {
      get { return opticalSecurityLevel; }
      set
      {
        if (opticalSecurityLevel != value)
        {
          opticalSecurityLevel = value;
          PropertyChanged("OpticalSecurityLevel");
        }
      }
    }
    public virtual int OpticalBritghtness
    {
      get { return opticalBritghtness; }
      set
      {
        // The notification name must match the property name exactly, including its spelling, for
        // bindings to pick up the change.
        if (opticalBritghtness != value)
        {
          opticalBritghtness = value;
          PropertyChanged("OpticalBritghtness");
        }
      }
    }

    #endregion

    #region GetDescription

    /// <summary>
    /// The display text is the name alone, passed through SpecialDescription. A null name gives an
    /// empty string.
    /// </summary>
    public override string GetDescription()
    {
      string description = string.Format("{0}", Nazev);
      // Neither the device settings nor the Vychozi flag enter this text. Two records with the
      // same Nazev, say "Reader A", therefore hand SpecialDescription the same input.
      return SpecialDescription(description);
    }

    #endregion
  }
}
