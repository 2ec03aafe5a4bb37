// Stand-ins for libraries the scripts import and do not call: one empty type each, so the
// imports compile (the MasterAudio and Google Play Games plug-ins, Unity's scene and social APIs).
namespace DarkTonic.MasterAudio { public class MasterAudio { } }

namespace GooglePlayGames { public class PlayGamesPlatform { } }

namespace GooglePlayGames.BasicApi { public class PlayGamesClientConfiguration { } }

namespace UnityEngine.SceneManagement { public class SceneManager { } }

namespace UnityEngine.SocialPlatforms { public interface ISocialPlatform { } }
