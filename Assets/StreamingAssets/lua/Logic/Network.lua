-- Socket events: NetworkManager.OnInit calls Network.Start; SocketCommand calls Network.OnSocket.
Network = {}

function Network.Start()
    print("Network.Start")
end

function Network.OnSocket(key, data)
    print("Network.OnSocket " .. tostring(key) .. " " .. tostring(data))
end
