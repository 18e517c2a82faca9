/*
 * Connects a client to a Nakama server and turns group chat and presence traffic into .NET events.
 * Connect runs three steps in order: InternalConnect builds the client, authenticates and opens
 * the socket; UpdateUser sets the account names; JoinGroup joins the chat of the group named by
 * Domain. Each step relies on the Client, Session or Socket left by the one before it. Incoming
 * messages and first-seen joins are raised through NewMessageEvent, socket open and close are
 * raised through ConnectionChangedEvent, and an unrequested close triggers a reconnect. History
 * paging saves its cursor in IStorage under one key that both history methods share, and fetched
 * users are cached by id.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Acars.Models.Remote;
using Acars.Realtime.Events;
using Acars.Realtime.Interfaces;
using Acars.Realtime.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using Nakama.TinyJson;
using Serilog;
using shortid;
using BRILEVIO.Utilities.Logging;
using BRILEVIO.Utilities.Storage;
using ISession = Nakama.ISession;
using ISocket = Nakama.ISocket;

namespace Acars.Realtime;

public class RealtimeClient : ObservableObject, IRealtimeClient
{
    public delegate void ConnectionChangedHandler(ConnectionEvent status);

    public delegate void NewMessageHandler(MessageEvent message);
    /// <summary>
    /// Storage key for the cacheable cursor of the last page fetched. Both history methods write
    /// it, and GetUnreadMessages reads it as its starting point.
    /// </summary>
    private const string MessagesCursor = "messages_cursor";
    // passed in
    private readonly IStorage _storage;
    
    public string Scheme { get; init; } = "https";
    public string Host { get; init; } = "acars.telsatra.net";
    public int Port { get; init; } = 443;
    /// <summary>
    /// Server key passed to the Nakama client, while AirlineId, Domain and LicenseKey go to the
    /// server as session vars at authentication.
    /// </summary>
    public required string Key { get; set; } = "";
    public required string Domain { get; set; } = "";
    public required string LicenseKey { get; set; } = "";
    public required string AirlineId { get; set; } = "";
    public required string AirlineUrl { get; set; } = "";
    private Nakama.IChannel? Channel;
    private Nakama.Client? Client;
    private string displayName = "";
    private Nakama.IApiGroup? Group;
    /// <summary>
    /// Disconnect sets this and Connect clears it. SocketOnClosed reads it to tell a requested
    /// close from a dropped connection, and only a drop leads to a reconnect.
    /// </summary>
    private bool IsDisconnecting;

    private Nakama.ISession? Session;

    private Nakama.ISocket? Socket;

    /// <summary>
    ///     Users that are online, this is global and not specific to a channel!
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> UsersOnline = new();
    /// <summary>
    /// Filled only by GetUser and never pruned, so a user's profile is fetched from the server at
    /// most once per id after a successful lookup.
    /// </summary>
    private ConcurrentDictionary<string, Nakama.IApiUser> UsersById = new();

    public RealtimeClient(IStorage? storage)
    {
        // With no storage supplied, the saved cursor lives only as long as this instance.
        _storage = storage ?? new InMemoryStore();
    }

    /// <summary>
    /// Generates a new random suffix on every read (the options give it length 8), so each access,
    /// and each UpdateUser call, produces a different name after Ident and an underscore.
    /// </summary>
    public string Username => User.Ident+"_"+ShortId.Generate(new ShortIdOptions(true, false, 8, false));

    public required User User { get; set; }

    /// <summary>
    /// Built on first read and then cached. It is Ident, plus a semicolon and NamePrivate when that
    /// is non-empty: Ident AB12 with NamePrivate N gives AB12;N. Later changes to User are not
    /// picked up.
    /// </summary>
    public string DisplayName
    {
        get
        {
            if (!string.IsNullOrEmpty(displayName)) return displayName;

            displayName = User.Ident;
            if (!string.IsNullOrEmpty(User.NamePrivate)) displayName += ";" + User.NamePrivate;

            return displayName;
        }
    }

    public event ConnectionChangedHandler? ConnectionChangedEvent;

    public event NewMessageHandler? NewMessageEvent;

    /// <summary>
    /// Stops at the first step that throws, logs it once per key through ErrorOnce and returns
    /// false instead of rethrowing. InternalConnect returns normally when only the socket
    /// connection fails, so the later steps still run in that case.
    /// </summary>
    public async Task<bool> Connect()
    {
        // Cleared first so that a later unexpected close counts as a drop and triggers a
        // reconnect.
        IsDisconnecting = false;
        SerilogUtils.InfoOnce("Connecting to ACARS uplink");
        try
        {
            await InternalConnect();
        }
        catch (Exception e)
        {
            SerilogUtils.ErrorOnce("NakamaInternalConnect", e, "ACARS Uplink: InternalConnect");
            return false;
        }

        try
        {
            await UpdateUser();
        }
        catch (Exception e)
        {
            SerilogUtils.ErrorOnce("NakamaUpdateUser", e, "ACARS Uplink: UpdateUser");
            return false;
        }

        try
        {
            await JoinGroup();
        }
        catch (Exception e)
        {
            SerilogUtils.ErrorOnce("NakamaJoinGroup", e, "ACARS Uplink: JoinGroup");
            return false;
        }

        return true;
    }

    /// <summary>
    /// A cache hit returns without a server call. Otherwise it renews the session if needed,
    /// fetches the user and caches it under the returned Id. Any failure, including an empty result
    /// making First throw, is logged and yields null without being cached, so the next call tries
    /// again.
    /// </summary>
    public async Task<Nakama.IApiUser?> GetUser(string userId)
    {
        
        if (UsersById.TryGetValue(userId, out var cached))
        {
            return cached;
        }
        
        
        try
        {
            await CheckTokenExpiry();
            var user = (await Client!.GetUsersAsync(Session, [userId])).Users.First();
            UsersById[user.Id] = user;
            return user;
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Error getting user");
        }

        return null;
    }

    /// <summary>
    /// Sends the status as StatusUpdate JSON, the same shape the presence handler parses back with
    /// FromJson.
    /// </summary>
    public async Task SetUserStatus(StatusUpdate status)
    {
        if (Socket == null)
            throw new InvalidOperationException("Not connected to socket");

        await Socket.UpdateStatusAsync(JsonSerializer.Serialize(status));
    }

    /// <summary>
    /// Wraps the text in MessageDto JSON, the shape that GetLatestMessages and the live message
    /// handler deserialize. It throws if JoinGroup left no channel.
    /// </summary>
    public async Task SendMessageToChannel(string message)
    {
        if (Socket == null || Channel == null) throw new InvalidOperationException("Not connected to channel");

        var dto = new MessageDto { Message = message };
        var data = JsonSerializer.Serialize(dto);
        await CheckTokenExpiry();
        await Socket.WriteChatMessageAsync(Channel, data);
    }

    /// <summary>
    /// Pages through channel history until there is no next cursor or at least maxMessages have
    /// been gathered. Whole pages are added, so the result can exceed the cap: batchSize 100 with
    /// maxMessages 150 stops after two pages and can hold up to 200 messages. Messages from
    /// unresolved senders or with null DTOs are dropped, and all results are marked read.
    /// </summary>
    public async Task<IList<MessageEvent>> GetLatestMessages(int batchSize = 100, int maxMessages = 100)
    {
        if (Client == null || Channel == null)
        {
            Log.Warning("Not connected to uplink");
            return new List<MessageEvent>();
        }

        var messages = new List<MessageEvent>();
        var done = false;
        var messagesCursor = "";
        while (!done)
        {
            var result = await Client.ListChannelMessagesAsync(Session, Channel.Id, batchSize, true, messagesCursor);
            foreach (var message in result.Messages)
            {
                var user = await GetUser(message.SenderId);
                if (user != null)
                {
                    // Content that is not valid JSON throws here and ends the whole call, since
                    // nothing in this method catches it. Only a null result is skipped.
                    var dto = JsonSerializer.Deserialize<MessageDto>(message.Content);
                    if (dto == null) continue;
                    messages.Add(new MessageEvent
                    {
                        Id = message.MessageId,
                        Message = dto.Message,
                        Type = MessageType.Chat,
                        User = user,
                        Unread = false,
                        CreatedAt = DateTime.Parse(message.CreateTime, CultureInfo.InvariantCulture)
                    });
                }
            }
            // Saved after every page, so a later GetUnreadMessages starts from the last page this
            // loop read.
            await _storage.SetString(MessagesCursor, result.CacheableCursor);
            messagesCursor = result.NextCursor;
            if (string.IsNullOrEmpty(messagesCursor) || messages.Count >= maxMessages)
            {
                done = true;
            }
        }

        return messages;

    }



    /// <summary>
    /// Resumes from the stored cursor and keeps requesting while each page comes back full. Pages
    /// of 100, 100 and 40 with batchSize 100 make three requests and return 240 messages, while
    /// pages of 100, 100 and 0 take a third request to stop. It returns raw server messages with no
    /// user lookup or DTO parsing.
    /// </summary>
    public async Task<IList<Nakama.IApiChannelMessage>> GetUnreadMessages(int batchSize = 100)
    {
        if (Client == null || Channel == null)
        {
            Log.Warning("Not connected to uplink");
            return new List<Nakama.IApiChannelMessage>();
        }

        await CheckTokenExpiry();
        var unreadMessages = new List<Nakama.IApiChannelMessage>();
        var messagesCursor = await _storage.GetString(MessagesCursor, string.Empty);
        var done = false;
        while (!done)
        {
            var result = await Client.ListChannelMessagesAsync(Session, Channel.Id, batchSize, true, messagesCursor);
            unreadMessages.AddRange(result.Messages);
            // The cacheable cursor is carried forward but written to storage only once the loop
            // ends, so a failure partway leaves the stored cursor unchanged.
            messagesCursor = result.CacheableCursor;
            var count = result.Messages.Count();
            Log.Verbose($"Got {count} messages.");
            if (count == batchSize)
                Log.Verbose("Attempting to get more messages.");
            else
            {
                await _storage.SetString(MessagesCursor, messagesCursor);
                Log.Verbose("Finished getting a total of {count} messages.", unreadMessages.Count);
                done = true;
            }
        }
        return unreadMessages;
    }

    /// <summary>
    /// IsDisconnecting is set before closing so the Closed handler skips reconnecting. Nulling
    /// Socket makes the next InternalConnect build a new socket and subscribe its handlers again,
    /// while Client, Session and Channel keep their values.
    /// </summary>
    public async Task Disconnect()
    {
        if (Socket == null) return;

        IsDisconnecting = true;
        await Socket.CloseAsync();
        Socket = null;
    }

    /// <summary>
    /// Asks the socket to create a match named by Domain. A missing client or socket, or any server
    /// error, is logged and returns null.
    /// </summary>
    public async Task<Nakama.IMatch?> JoinMatch()
    {
        try
        {
            if (Client == null || Socket == null) throw new InvalidOperationException("No client initialized");

            Nakama.IMatch? locationMatch = null;

            locationMatch = await Socket.CreateMatchAsync(Domain);

            Log.Debug("Joining match {id}", locationMatch?.Id ?? "null");
            return locationMatch;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error joining match: {error}", ex.Message);
        }

        return null;
    }

    public async Task LeaveMatch(Nakama.IMatch match)
    {
        if (Client == null || Socket == null) return;
        await Socket.LeaveMatchAsync(match);
    }

    /// <summary>
    /// Refreshes when the session will have expired an hour from now, so a token is renewed up to
    /// an hour early. A missing Client triggers a full InternalConnect first. A refusal from the
    /// server is only logged and the old session is kept, while other exceptions reach the caller.
    /// </summary>
    private async Task CheckTokenExpiry()
    {
        if (Session == null)
        {
            Log.Warning("No uplink session enabled");
            return;
        }

        if (Session.HasExpired(DateTime.UtcNow.AddHours(1)))
            try
            {
                if (Client == null)
                {
                    await InternalConnect();
                }
                if (Client == null)
                {
                    return;
                }

                Session = await Client.SessionRefreshAsync(Session);
            }
            catch (Nakama.ApiResponseException ex)
            {
                Log.Error("Session can no longer be refreshed. Must reauthenticate! {error}", ex.Message);
            }
    }

    protected async Task InternalConnect()
    {
        try
        {
            var vars = new Dictionary<string, string>
            {
                { "airlineId", AirlineId },
                { "domain", Domain },
                { "licenseKey", LicenseKey }
            };

            // Failed requests are retried up to 10 times from a 1000 ms base delay with full
            // jitter, and each retry is logged.
            var retryConfiguration = new Nakama.RetryConfiguration(
                (int)TimeSpan.FromSeconds(1).TotalMilliseconds, 10,
                (count, _) => { Log.Error("Uplink: Retry {NumRetry}", count); },
                Nakama.RetryJitter.FullJitter
            );


            Client = new Nakama.Client(Scheme, Host, Port, Key)
            {
                GlobalRetryConfiguration = retryConfiguration
            };
           // GlobalId serves as both the custom id and the username. The create flag makes the
           // account on first login, and vars send the airline, domain and license to the server.
           Session = await Client.AuthenticateCustomAsync(User.GlobalId, User.GlobalId, true, vars);
        }
        catch (HttpRequestException ex)
        {
            Log.Error(ex, "Error connecting to uplink: {error}", ex.Message);
            throw;
        }
        catch (Nakama.ApiResponseException ex)
        {
            Log.Error(ex, "Error connecting to uplink: {error}", ex.Message);
            throw;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error connecting to uplink: {error}", ex.Message);
            throw;
        }

        // The socket and its handlers are set up only when no socket exists, so each socket gets
        // one subscription per handler. Disconnect clears Socket so that a reconnect builds a
        // fresh one.
        if (Socket == null)
        {
            Socket = Nakama.Socket.From(Client);
            if (Socket == null)
            {
                Log.Error("Could not create socket");
                return;
            }

            Socket.Connected += SocketOnConnected;
            Socket.ReceivedChannelPresence += OnSocketOnReceivedChannelPresence;
            Socket.ReceivedChannelMessage += OnSocketOnReceivedChannelMessage;
            Socket.ReceivedError += SocketOnReceivedError;
            Socket.Closed += SocketOnClosed;
        }

        try
        {
            // Connects appearing online with a 30-second timeout and language tag en. A failure is
            // logged and the method returns without throwing.
            await Socket.ConnectAsync(Session, true, 30, "en");
        }
        catch (Exception ex)
        {
            Log.Error("Could not connect: {error}", ex.Message);
            return;
        }

        if (Socket == null) throw new InvalidOperationException("Could not connect to acars server");
    }

    /// <summary>
    /// Sends a freshly generated Username, the cached DisplayName and the avatar, using the Session
    /// that InternalConnect set.
    /// </summary>
    private async Task UpdateUser()
    {
        if (Client == null) throw new InvalidOperationException("No client initialized");

        await Client.UpdateAccountAsync(Session!, Username, DisplayName, User.Avatar);
    }

    /// <summary>
    /// Asks for one group whose name matches Domain and joins its chat as persistent and not
    /// hidden. If none matches, Channel stays null, so SendMessageToChannel throws and both history
    /// methods return empty lists.
    /// </summary>
    private async Task JoinGroup()
    {
        if (Client == null || Socket == null) throw new InvalidOperationException("No client initialized");

        var results = await Client.ListGroupsAsync(Session, Domain, 1);
        Group = results.Groups.FirstOrDefault();
        if (Group == null) return;

        Channel = await Socket.JoinChatAsync(Group.Id, Nakama.ChannelType.Group, true, false);
    }

    /// <summary>
    /// Runs as async void, so errors must be caught here because nothing awaits it. It raises the
    /// disconnected event before checking whether the close was requested.
    /// </summary>
    private async void SocketOnClosed(string s)
    {
        Log.Information("ACARS uplink disconnected, {reason}", s);
        ConnectionChangedEvent?.Invoke(new ConnectionEvent { IsConnected = false });

        if (IsDisconnecting)
        {
            return;
        }

        try
        {
            // Disconnect sets IsDisconnecting and clears Socket, then Connect clears the flag and
            // builds a new socket. A false result from Connect is not acted on here.
            await Disconnect();
            await Connect();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error during disconnect/reconnect cycle");
        }
    }

    /// <summary>
    /// Raised by the socket when it connects, including after each reconnect.
    /// </summary>
    private void SocketOnConnected()
    {
        Log.Information("Connected to ACARS uplink");
        ConnectionChangedEvent?.Invoke(new ConnectionEvent { IsConnected = true });
    }

    private void SocketOnReceivedError(Exception obj)
    {
        Log.Error("ACARS uplink error: {error}", obj.Message);
    }

    /// <summary>
    /// Announces only joins, and only the first one per user id, because UsersOnline is only ever
    /// added to. Leaves are ignored and rejoins stay silent.
    /// </summary>
    private async void OnSocketOnReceivedChannelPresence(Nakama.IChannelPresenceEvent ev)
    {
        try
        {
            foreach (var presence in ev.Joins)
            {
                // The id is marked before the awaited lookup, so a repeat join arriving meanwhile
                // is skipped. If the lookup fails, the id stays marked and that user is never
                // announced.
                if (UsersOnline.TryAdd(presence.UserId, 0))
                {
                    var user = await GetUser(presence.UserId);
                    if (user == null)
                    {
                        Log.Error("Could not figure out who joined");
                        continue;
                    }

                    // An empty status falls back to Online. Otherwise the status is parsed from
                    // the JSON that SetUserStatus sends.
                    var status = string.IsNullOrEmpty(presence.Status)
                        ? new StatusUpdate {Status = "Online"}
                        : presence.Status.FromJson<StatusUpdate>();

                    Log.Verbose("Received presence updates, user={userid}", presence.UserId);
                    NewMessageEvent?.Invoke(new MessageEvent
                    {
                        Id = ShortId.Generate(),
                        Message = status.Status,
                        Type = MessageType.Status,
                        User = user,
                        Unread = true,
                        CreatedAt = DateTime.UtcNow
                    });
                }
            }
        }
        catch(Exception ex)
        {
            Log.Error(ex, "Error in OnSocketOnReceivedChannelPresence: {error}", ex.Message);
        }

    }

    // handle chat messages and other message types here
    private async void OnSocketOnReceivedChannelMessage(Nakama.IApiChannelMessage message)
    {
        // Resolves the sender and drops the message if the lookup returns null. It parses
        // MessageDto as GetLatestMessages does but raises the event marked unread.
        try
        {
            var code = message.Code;
            
            Log.Debug("[MSG] {message}", message.Content);
            
            var user = await GetUser(message.SenderId);
            if (user == null) return;

            // Invalid JSON throws and is caught below, while literal null content is logged and
            // dropped.
            var dto = JsonSerializer.Deserialize<MessageDto>(message.Content);
            if (dto == null)
            {
                Log.Error("Error deser for \"{Message}\"", message.Content);
                return;
            }

            // CreateTime is parsed with the invariant culture. An unparsable value lands in the
            // catch, and the message is not raised.
            NewMessageEvent?.Invoke(new MessageEvent
            {
                Id = message.MessageId,
                Message = dto.Message,
                Type = MessageType.Chat,
                User = user,
                Unread = true,
                CreatedAt = DateTime.Parse(message.CreateTime, CultureInfo.InvariantCulture)
            });
        }
        catch (Exception ex)
        {
            Log.Error("Error getting channel message: {error}", ex.Message);
        }
    }
    
}
