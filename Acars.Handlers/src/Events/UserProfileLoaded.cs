/*
 * Value record carrying the configuration profile of a loaded user.
 */
namespace Acars.Handlers.Events; 
public record struct UserProfileLoaded(Configuration.Profile Profile);
