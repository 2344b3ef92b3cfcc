/*
 * Social account operations: login state, user and token lookup, friend invites, saving the access
 * token and logout. GetFriendList both returns a list and takes an UpdateFriendListDelegate
 * callback that receives friend lists.
 */
using System.Collections.Generic;
using JalvaVan.Models.Call;

namespace JalvaVan.Services.Facebook
{
    public interface IFacebookService
    {
        void Logout();
        bool isLogin();
        List<Contact> GetFriendList(UpdateFriendListDelegate action);
        string GetUserFacebookId();
        string GetUserName();
        string GetFacebookToken();
        void InviteFriendsToApp();
        void SaveAccessToken();
    }

    public delegate void UpdateFriendListDelegate(List<Contact> friends);
}
