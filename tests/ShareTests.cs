/*
 * Tests for AN_PlusShareListener. A listener is added to a freshly built scene, and
 * OnPlusShareCallback is sent to it with text. The text reaches the attached callback as a boolean
 * result: "TRUE" gives true and "false" gives false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ShareTests
{
    static GameObject Listener(List<bool> results)
    {
        // Building clears the engine's object list, so listeners made by earlier tests are gone.
        LevelScene.Build(1, 0);
        AN_PlusShareListener listener = new GameObject("AN_PlusShareListener").AddComponent<AN_PlusShareListener>();
        if (results != null)
        {
            listener.AttachBuilderCallback(result => results.Add(result.IsSucceeded));
        }
        return listener.gameObject;
    }

    [Fact]
    public void ShareResultReachesTheCallback()
    {
        List<bool> results = new List<bool>();
        GameObject listener = Listener(results);
        listener.SendMessage("OnPlusShareCallback", "TRUE");
        listener.SendMessage("OnPlusShareCallback", "false");
        Assert.Equal(new[] { true, false }, results);
    }

    [Fact]
    public void ShareResultWithNoCallbackIsDroppedAndOtherTextThrows()
    {
        // With no callback attached, a valid result is accepted without throwing.
        Listener(null).SendMessage("OnPlusShareCallback", "true");

        List<bool> results = new List<bool>();
        // SendMessage here invokes the method without wrapping its exceptions, so the
        // FormatException from "maybe" reaches the test directly, and nothing reaches the
        // callback.
        Assert.Throws<FormatException>(() => Listener(results).SendMessage("OnPlusShareCallback", "maybe"));
        Assert.Empty(results);
    }
}
