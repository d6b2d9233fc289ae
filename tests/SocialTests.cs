/*
 * Exercises the social scene's chat channels and mail through client connections made by
 * ServerFixture.Enter, plus a direct check of MailConversation.CanSend. Each test opens its own
 * clients and disposes them at the end, so the tests share only the running server. Server state
 * is read or changed inside delegates handed to ServerFixture.OnLogic and OnLogicAsync. Pushed
 * notices are awaited with predicates on their content, and an extra 500 argument makes a wait
 * return null when nothing matching arrives.
 */
using Fantasy;
using RALRITIA.Chat;
using Xunit;

namespace Tests;

[Collection("Server")]
public class SocialTests
{
    /// <summary>
    /// Asserts success before returning, so a failed creation stops the calling test here rather
    /// than later with a useless channel id.
    /// </summary>
    private static async Task<long> CreateChannel(TestClient client)
    {
        var response = await client.Call<S2C_CreateChannelResponse>(new C2S_CreateChannelRequest { Name = "c" });
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        return response.ChannelId;
    }

    /// <summary>
    /// Returns only the error code, which callers compare against ErrorCode values or 0u.
    /// </summary>
    private static async Task<uint> Join(TestClient client, long channelId) =>
        (await client.Call<S2C_JoinChannelResponse>(new C2S_JoinChannelRequest { Target = channelId })).ErrorCode;

    [Fact]
    public async Task CreateChannelSavesItAndDisbandRemovesIt()
    {
        var (client, _) = await ServerFixture.Enter();
        using var _ = client;
        var channelId = await CreateChannel(client);
        // The channel id the client received is the key the database is queried by, so a non-null
        // row shows the channel was stored.
        Assert.NotNull(await ServerFixture.OnLogicAsync(() => ServerFixture.Scene(SceneType.Social).World.Database.Query<ChatChannel>(channelId)));
        var center = await ServerFixture.OnLogic(() => ServerFixture.Scene(SceneType.Social).GetComponent<ChatChannelCenterComponent>());
        // The delegate returns true only to hand OnLogic a result; the value is not used.
        await ServerFixture.OnLogic(() => { center.Disband(channelId); return true; });
        Assert.Null(await ServerFixture.OnLogicAsync(() => center.Get(channelId)));
    }

    [Fact]
    public async Task JoinChannelChecksTheTarget()
    {
        var (client, _) = await ServerFixture.Enter();
        using var _ = client;
        Assert.Equal(ErrorCode.Success, await Join(client, await CreateChannel(client)));
        // Zero is rejected as bad arguments, while a nonzero id with no channel gives
        // ChatNotChannel, so both failure codes are checked.
        Assert.Equal(ErrorCode.ErrArgs, await Join(client, 0));
        Assert.Equal(ErrorCode.ChatNotChannel, await Join(client, 987654321));
    }

    [Fact]
    public async Task ChannelMessageReachesOnlyThatChannel()
    {
        var (a, _) = await ServerFixture.Enter();
        var (b, _) = await ServerFixture.Enter();
        var (c, _) = await ServerFixture.Enter();
        using (a)
        using (b)
        using (c)
        {
            var channel = await CreateChannel(a);
            Assert.Equal(0u, await Join(a, channel));
            Assert.Equal(0u, await Join(b, channel));
            // Client c joins a channel of its own, so it is a member somewhere but not of the
            // channel a created.
            Assert.Equal(0u, await Join(c, await CreateChannel(c)));
            var sent = await a.Call<S2C_SendMessageResponse>(new C2S_SendMessageRequest { Target = channel, Message = "hello" });
            Assert.Equal(ErrorCode.Success, sent.ErrorCode);
            // The sender also receives its own channel message.
            Assert.NotNull(await a.Notice<S2C_Message>(m => m.Message.Content == "hello"));
            Assert.NotNull(await b.Notice<S2C_Message>(m => m.Message.Content == "hello"));
            // A null here means c got no matching notice before the wait ran out.
            Assert.Null(await c.Notice<S2C_Message>(m => m.Message.Content == "hello", 500));
            var outsider = await c.Call<S2C_SendMessageResponse>(new C2S_SendMessageRequest { Target = channel, Message = "intruder" });
            // Sending to a channel the sender has not joined fails with ChatNotChannel, and the
            // next check shows members got nothing.
            Assert.Equal(ErrorCode.ChatNotChannel, outsider.ErrorCode);
            Assert.Null(await a.Notice<S2C_Message>(m => m.Message.Content == "intruder", 500));
            Assert.Equal(ErrorCode.ErrArgs, (await a.Call<S2C_SendMessageResponse>(new C2S_SendMessageRequest { Target = 0, Message = "x" })).ErrorCode);
        }
    }

    private static async Task<uint> Mail(TestClient client, long target, string content) =>
        (await client.Call<S2C_SendMailResponse>(new C2S_SendMailRequest { Target = target, Content = content })).ErrorCode;

    private static async Task<List<ConversationInfo>> Conversations(TestClient client) =>
        (await client.Call<S2C_GetConversationsResponse>(new C2S_GetConversationsRequest())).List;

    [Fact]
    public async Task SendMailNotifiesBothAndWaitsForAnAnswer()
    {
        var (a, aId) = await ServerFixture.Enter();
        var (b, bId) = await ServerFixture.Enter();
        using (a)
        using (b)
        {
            Assert.Equal(ErrorCode.Success, await Mail(a, bId, "hi"));
            var toA = await a.Notice<S2C_HaveMail>(m => m.Mail.Content == "hi");
            var toB = await b.Notice<S2C_HaveMail>(m => m.Mail.Content == "hi");
            // The key puts the smaller role id first, e.g. ids 7 and 3 give "3-7" whichever side
            // sends, so both notices carry the same key.
            Assert.Equal($"{Math.Min(aId, bId)}-{Math.Max(aId, bId)}", toB.Key);
            Assert.Equal(toA.Key, toB.Key);
            // A second mail before the other side answers is refused with MailNotReply; b's answer
            // then succeeds, as CanSend is checked at the end of this class.
            Assert.Equal(ErrorCode.MailNotReply, await Mail(a, bId, "again"));
            Assert.Equal(ErrorCode.Success, await Mail(b, aId, "answer"));
            // An unknown recipient id gives ErrArgs.
            Assert.Equal(ErrorCode.ErrArgs, await Mail(a, 424242, "nobody"));
        }
    }

    [Fact]
    public async Task ConversationsShowTheMailOnceSaved()
    {
        var (a, aId) = await ServerFixture.Enter();
        var (b, bId) = await ServerFixture.Enter();
        using (a)
        using (b)
        {
            Assert.Equal(ErrorCode.Success, await Mail(a, bId, "saved"));
            List<ConversationInfo> list = null;
            // Polls b's list up to 30 times with a 500 ms delay each, about 15 seconds at most,
            // and stops at the first non-empty list.
            for (var i = 0; i < 30 && (list == null || list.Count == 0); i++)
            {
                await Task.Delay(500);
                list = await Conversations(b);
            }

            // The list is read from b's side, so the other party it shows is a.
            var conversation = Assert.Single(list);
            Assert.Equal(aId, conversation.RoleInfo.RoleId);
            Assert.Equal("saved", Assert.Single(conversation.List).Content);
        }
    }

    [Fact]
    public async Task DeleteHidesTheConversationFromOneSideThenRemovesIt()
    {
        var (a, aId) = await ServerFixture.Enter();
        var (b, bId) = await ServerFixture.Enter();
        using (a)
        using (b)
        {
            Assert.Equal(ErrorCode.Success, await Mail(a, bId, "bye"));
            // The delete request takes the other party's role id, not a mail id.
            Assert.Equal(ErrorCode.Success, (await a.Call<S2C_DeleteMailResponse>(new C2S_DeleteMailRequest { Id = bId })).ErrorCode);
            // After a deletes, only a's view is empty; b keeps the conversation until b deletes
            // too, and then the row for the ordered id pair is gone from the database.
            Assert.Empty(await Conversations(a));
            Assert.Single(await Conversations(b));
            Assert.Equal(ErrorCode.Success, (await b.Call<S2C_DeleteMailResponse>(new C2S_DeleteMailRequest { Id = aId })).ErrorCode);
            Assert.Empty(await Conversations(b));
            Assert.Null(await ServerFixture.OnLogicAsync(() =>
                ServerFixture.Scene(SceneType.Social).World.Database.First<MailConversation>(c => c.FirstId == Math.Min(aId, bId) && c.SecondId == Math.Max(aId, bId))));
        }

        // A conversation that is stored but not loaded, as after a restart, is deleted too.
        var scene = ServerFixture.Scene(SceneType.Social);
        var left = await ServerFixture.OnLogicAsync(async () =>
        {
            // The row is saved straight to the database rather than through MailManageComponent,
            // so it exists only in storage.
            await scene.World.Database.Save(new MailConversation { Id = 9000003, FirstId = 9000001, SecondId = 9000002 });
            // The ids are passed larger first, the reverse of the stored FirstId and SecondId, so
            // the test also covers deleting with the pair given in either order.
            await scene.GetComponent<MailManageComponent>().DeleteConversation(9000002, 9000001);
            return await scene.World.Database.Query<MailConversation>(9000003);
        });
        Assert.Null(left);
    }

    [Fact]
    public async Task MailComponentNotifiesItsOwnerOfAddAndRemove()
    {
        var (client, roleId) = await ServerFixture.Enter();
        using var _ = client;
        var scene = ServerFixture.Scene(SceneType.Social);
        var mailId = await ServerFixture.OnLogicAsync(async () =>
        {
            var mail = MailFactory.Create(scene, "system");
            // Adds a mail directly to the role's MailComponent with true as the second argument,
            // and the client is then expected to get an S2C_HaveMail for the same id.
            await scene.GetComponent<SocialUnitManageComponent>().Get(roleId).GetComponent<MailComponent>().Add(mail, true);
            return mail.Id;
        });
        Assert.NotNull(await client.Notice<S2C_HaveMail>(m => m.Mail.Id == mailId));
        await ServerFixture.OnLogicAsync(() => scene.GetComponent<SocialUnitManageComponent>().Get(roleId).GetComponent<MailComponent>().Remove(mailId, true));
        // Removal is expected to reach the client as an S2C_MailState notice with state 5 for that
        // mail.
        Assert.NotNull(await client.Notice<S2C_MailState>(m => m.MailId == mailId && m.MailState == 5));
    }

    [Fact]
    public void CanSendOnlyUntilTheOtherSideAnswers()
    {
        // Needs no server: a new conversation lets anyone send; after sender 1's mail, 1 is
        // blocked and 2 may send; once 2 answers, 1 may send again.
        var conversation = new MailConversation();
        Assert.True(conversation.CanSend(1));
        conversation.Mails.Add(new Mail { Sender = 1 });
        Assert.False(conversation.CanSend(1));
        Assert.True(conversation.CanSend(2));
        conversation.Mails.Add(new Mail { Sender = 2 });
        Assert.True(conversation.CanSend(1));
    }
}
