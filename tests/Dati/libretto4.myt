NEWMYT
TITOL	Quattro valori
TOLLE	0.100	0.050
TOLLT	0.200	0.100	0.010
PUNTI	4
A1      B1      PL      1.500   10.0000  100.0000   20.000   1.500
; verso la seconda stazione
A1      A2      ST      1.500   60.0000   95.0000   30.000   1.500
A2      B2      PL      1.450  120.0000  105.0000   15.000   1.600
FINE
POLIG
A1      A2
FINE
