namespace AbstractDAL.OldPlayer.Model
{
    /// <summary>
    /// Adds only rd to the members inherited from NorritorUser.
    /// </summary>
    public class UserDetails : NorritorUser
    {
        public string rd { get; set; }
    }
}
