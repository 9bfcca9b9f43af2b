/*
 * GetCredentials reports success and outputs a user name and password; PromptForDomain is
 * read-write.
 */
namespace Brametix.Global.Utilities.ServiceModel
{
    public interface IUserCredentials
    {
        bool GetCredentials(out string userName, out string password);

        bool PromptForDomain
        {
            get;
            set;
        }
    }
}
