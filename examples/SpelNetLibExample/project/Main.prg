Global Integer count

Function main
    count = 41 + 1
    Print "Hello from main, count =", count
Fend
