-- The game's Lua entry: LuaManager runs this file, then calls Main with every binding registered.

function Main()
    local channel = Channel.instance
    print("Lua Main: " .. tostring(channel) .. ", IsChannel " .. tostring(channel:IsChannel()) .. ", id " .. channel:GetChannelID())

    DORSALIO_Clipboard.CopyToClipboard("copied from Lua")

    local joint = UnityEngine.CharacterJoint.New()
    joint.swingAxis = { x = 0, y = 1, z = 0 }
    local axis = joint.swingAxis
    joint.breakForce = 50
    print("Lua Main: CharacterJoint swingAxis " .. axis.x .. ", " .. axis.y .. ", " .. axis.z .. ", breakForce " .. joint.breakForce)
end
