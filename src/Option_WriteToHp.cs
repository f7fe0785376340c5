namespace HomePatrol_Sentinel
{
    /// <summary>
    /// What a write to the card includes.
    /// </summary>
    public class Option_WriteToHp
    {
        public bool WriteFavorites;
        public bool EraseFavorites;
        public bool WriteProfile;
        public bool ForecWriteHpdb;
    }

    public class Option_ReadFromHp
    {
    }
}
