// Stand-in for the game's cross-promotion ads (LoadXmlImage and LoadAdsInApp), which are not
// rebuilt: each keeps the two values last handed in, so that LoadRemotePolicy's work can be seen.
using UnityEngine;

public class LoadXmlImage : MonoBehaviour
{
    public string first, second;
    public void ParseDataServer(string first, string second) { this.first = first; this.second = second; }
    public void ParseDataServerEnd(string first, string second) { this.first = first; this.second = second; }
}

public class LoadAdsInApp : MonoBehaviour
{
    public string first, second;
    public void ParseDataServer(string first, string second) { this.first = first; this.second = second; }
    public void ParseDataServerEnd(string first, string second) { this.first = first; this.second = second; }
}
