/*
 * Reads and writes string settings under a per-user registry key, Software\VB and VBA Program
 * Settings\FarPoint.Win.Spread.Design\Startup, creating any missing level on demand. GetStartupKey
 * walks that chain and returns the writable Startup key, or null if a step throws. SaveSetting and
 * LoadSetting each open a fresh key, use it once, and close it. Every exception is swallowed, so
 * callers never see a failure; LoadSetting falls back to defaultValue instead.
 */
using Microsoft.Win32;
using System;

static class RegistrySettings
{
    /// <summary>
    /// Get Registry key
    /// </summary>
    /// <returns>Registry key</returns>
    static RegistryKey GetStartupKey()
    {
        RegistryKey softwareKey = null;
        RegistryKey vbRootKey = null;
        RegistryKey activeDir = null;
        RegistryKey startupDir = null;
        try
        {
            softwareKey = Registry.CurrentUser.OpenSubKey("Software", true);
            vbRootKey = softwareKey.OpenSubKey("VB and VBA Program Settings", true);
            // When a level is missing, it is created and then reopened with write access, so the
            // next level can be created beneath it.
            if (vbRootKey == null)
            {
                softwareKey.CreateSubKey("VB and VBA Program Settings");
                vbRootKey = softwareKey.OpenSubKey("VB and VBA Program Settings", true);
            }
            activeDir = vbRootKey.OpenSubKey("FarPoint.Win.Spread.Design", true);
            if (activeDir == null)
            {
                vbRootKey.CreateSubKey("FarPoint.Win.Spread.Design");
                activeDir = vbRootKey.OpenSubKey("FarPoint.Win.Spread.Design", true);
            }
            startupDir = activeDir.OpenSubKey(@"Startup", true);
            if (startupDir == null)
            {
                activeDir.CreateSubKey("Startup");
                startupDir = activeDir.OpenSubKey(@"Startup", true);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // The Startup key is not closed here because it is the return value; the caller owns
            // it and must close it.
            if (vbRootKey != null)
                vbRootKey.Close();
            if (activeDir != null)
                activeDir.Close();
        }
        // This is null if any step threw before Startup was opened, for example when the Software
        // key could not be opened.
        return startupDir;
    }

    /// <summary>
    /// Set Registry Value
    /// </summary>
    /// <param name="keyName">Key Name</param>
    /// <param name="value">Value</param>
    public static void SaveSetting(string keyName, string value)
    {
        RegistryKey key = GetStartupKey();
        try
        {
            // A null key makes this throw, and the catch silently drops the value.
            key.SetValue(keyName, value, RegistryValueKind.String);
        }
        catch (Exception)
        {
        }
        finally
        {
            if (key != null)
                key.Close();
        }
    }
    /// <summary>
    /// Get Registry Value
    /// </summary>
    /// <param name="keyName">Key Name</param>
    /// <param name="defaultValue">Default Value</param>
    /// <returns>Registry Value</returns>
    public static string LoadSetting(string keyName, string defaultValue = "")
    {
        Microsoft.Win32.RegistryKey key = GetStartupKey();
        object obj = null;
        try
        {
            // GetValue returns defaultValue when the name is absent; with a null key the call
            // throws and obj stays null.
            obj = key.GetValue(keyName, defaultValue);
        }
        catch (Exception)
        {
        }
        finally
        {
            if (key != null)
                key.Close();
        }
        // Non-string data is converted with ToString, so a stored DWORD of 5 comes back as "5".
        return (obj != null ? obj.ToString() : defaultValue);
    }
}
