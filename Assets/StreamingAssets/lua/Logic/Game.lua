-- The game's entry: GameManager calls Game.OnInitOK once Lua is up.
Game = {}

function Game.OnInitOK()
    print("Game.OnInitOK: the game has started")
end
