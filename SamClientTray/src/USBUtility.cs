/*
 * Writes registry values under HKEY_LOCAL_MACHINE to block or allow USB mass storage and to switch
 * write protection for storage devices. Each method writes one DWORD and creates the key if it is
 * missing, which needs administrator rights.
 */
using Microsoft.Win32;

namespace SamClientTray
{
    /// <summary>
    /// Turns USB storage and the USB write protection on and off in the registry.
    /// </summary>
    public class USBUtility
    {
        private const string USBSTOR_KEY = @"SYSTEM\CurrentControlSet\Services\USBSTOR";
        private const string STORAGE_POLICY_KEY = @"SYSTEM\CurrentControlSet\Control\StorageDevicePolicies";

        public static void DisableUSBStorageDevices()
        {
            // For a service's Start value, 4 means disabled and 3 means started on demand.
            SetLocalMachineValue(USBSTOR_KEY, "Start", 4);
        }

        public static void EnableUSBStorageDevices()
        {
            SetLocalMachineValue(USBSTOR_KEY, "Start", 3);
        }

        public static void EnableUSBWriteProtect()
        {
            SetLocalMachineValue(STORAGE_POLICY_KEY, "WriteProtect", 1);
        }

        public static void DisableUSBWriteProtect()
        {
            SetLocalMachineValue(STORAGE_POLICY_KEY, "WriteProtect", 0);
        }

        private static void SetLocalMachineValue(string keyPath, string name, int value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath))
            {
                key.SetValue(name, value, RegistryValueKind.DWord);
            }
        }
    }
}
