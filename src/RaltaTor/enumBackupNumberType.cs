// enumBackupNumberType: what a backup number of an enroll record holds, as Hardware Setup
// (RaltaTor.HardwareManagement1) lists them in its backup-number box: fingerprints 0-9, then password,
// card and face. A value is also the box's index for it (the form reads SelectedIndex as the number).
namespace RaltaTor
{
    public enum enumBackupNumberType
    {
        BACKUP_FP_0 = 0,
        BACKUP_FP_1 = 1,
        BACKUP_FP_2 = 2,
        BACKUP_FP_3 = 3,
        BACKUP_FP_4 = 4,
        BACKUP_FP_5 = 5,
        BACKUP_FP_6 = 6,
        BACKUP_FP_7 = 7,
        BACKUP_FP_8 = 8,
        BACKUP_FP_9 = 9,
        BACKUP_PSW = 10,
        BACKUP_CARD = 11,
        BACKUP_FACE = 12
    }
}
