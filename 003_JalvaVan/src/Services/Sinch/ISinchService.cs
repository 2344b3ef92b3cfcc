/*
 * Calling service contract exposing a phone number, a delegate and an Instance property, with
 * methods to place, accept and cancel calls and log out.
 */
namespace JalvaVan.Services.Sinch
{
    public interface ISinchService
    {
        string PhoneNumber { get; }

        SinchDelegate SinchDelegate { get; set; }

        ISinchService Instance { get; }

        void Call(string phone);

        void CallInnerNumber(string phone);

        void CallPhone(string phone);

        void OnAcceptCall();

        void OnCancelCall();

        void SetNumberPhone(string numberPhone);

        void Logout();
    }
}
