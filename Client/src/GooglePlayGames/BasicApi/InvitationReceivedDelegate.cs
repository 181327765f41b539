namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A delegate that can be used to respond to invitations received outside of an invitation
    /// inbox. The <c>shouldAutoAccept</c> parameter indicates whether the invitation has been
    /// auto-accepted on the player's behalf.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation,
                                                    bool shouldAutoAccept);
}
