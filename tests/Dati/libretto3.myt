NEWMYT
TITOL	Rilievo di prova
TOLLE	         0.100         0.050
TOLLT	         0.200         0.100         0.010
PUNTI	3
; prima stazione
S1      P1      CS               1.500  100.0000   98.5000    25.300     1.700
S1      P2      PL               1.500  150.2500  101.2000    40.100     1.700
S1      S2      ST               1.500  200.0000   99.8000    60.000     1.800
; seconda stazione
S2      P3      PL               1.600   50.0000  100.5000    30.000     1.700
S2      P4      PL               1.600   80.0000  100.0000    35.000     1.700
FINE
ORIEN	S1              12.5000
PFISS	S1            1,000.000       2,000.000         100.000
PFISS	S2            1,050.000       2,040.000         101.000
POLIG
S1      S2      
PNOTO	S1	1000.0	2000.0	100.0	
PNOTO	S2	1050.0	2040.0	101.0	
FINE
