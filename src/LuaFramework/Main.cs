/*
 * Entry component that starts AppFacade, then initializes Channel.
 */
using UnityEngine;

namespace LuaFramework
{
    public class Main : MonoBehaviour
    {

        void Start()
        {
            AppFacade.Instance.StartUp();//启动游戏
            Channel.instance.Initialize();
        }
    }
}
