// The start: does the Unity player's part for the first scene. It adds MainScene's script, with
// its three buttons placed apart as its scene has them, adds the scripts of the scenes it reaches
// as each loads, taps Play, and prints each scene as it opens.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject Place(string name, float x, float y)
{
    GameObject go = new GameObject(name);
    go.transform.position = new Vector3(x, y, 0);
    return go;
}

Player.Reset("MainScene");
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine("scene opened: " + scene.name);
    if (scene.name == "LoadingScene")
    {
        new GameObject("LoadingScene").AddComponent<LoadingScene>();
    }
    else if (scene.name == "CharacterSelectionScene")
    {
        CharacterSelectionScene choice = new GameObject("CharacterSelectionScene").AddComponent<CharacterSelectionScene>();
        choice.girl1 = Place("girl1", -1.2f, 0f);
        choice.girl2 = Place("girl2", 1.2f, 0f);
    }
};

Console.WriteLine("scene opened: MainScene");
MainScene menu = new GameObject("MainScene").AddComponent<MainScene>();
menu.playButton = Place("playButton", 0f, 0f);
menu.btnRateUs = Place("btnRateUs", -1.5f, -3f);
menu.btnMoreFun = Place("btnMoreFun", 1.5f, -3f);
Player.Run(1f);

Console.WriteLine("tap Play");
Player.Tap(menu.playButton.transform.position);
Player.Run(4f);
Console.WriteLine("active scene: " + SceneManager.GetActiveScene().name);
